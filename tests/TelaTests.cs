/*
 * Checks the campaign screens of the political game: office titles and influence caps by level,
 * election and impeachment newspapers driven by popularity, menus unlocked by level index, secret
 * codes, purchases paid in verba, saved texts, canvas and audio fades, ads and the exit actions.
 * Each test seeds PlayerPrefs keys, loads the scene with Carrega, issues Faz commands such as
 * click, type and wait, and reads back texts, active flags, component state, the Tela log or the
 * Host. Keys changed after loading take effect within the following short wait, and a second
 * Carrega shows which values persisted.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Offices, newspapers, unlocks, shops, names, screens, ads and leaving.</summary>
public class TelaTests : Cena
{
    [Fact]
    public void Office_badge_and_cap_follow_level_and_election_keys_and_show_on_the_screens()
    {
        // Level 3 falls in the vereador band with a cap of 100, but the office stays Candidato
        // until the election-won key is set.
        PlayerPrefs.SetInt("LevelLula", 3);
        PlayerPrefs.SetInt("LulaDentroScene", 1);
        Carrega();
        Faz("wait 0.1");
        Assert.Equal(100, Comp<Cargos>("Lula").maxInflu);
        Assert.Equal("Candidato", PlayerPrefs.GetString("CargoLula"));
        PlayerPrefs.SetInt("LulaVereador", 1);
        Faz("wait 0.1");
        Assert.Equal("Vereador", Texto("Lula.cargo_txtUI"));
        Assert.True(Ativo("Lula.Vereador"));
        Assert.False(Ativo("Lula.Candidato"));
        // The Vereador badge, now held, shows the politician in its panel; the Candidato badge, no
        // longer held, hides him.
        Faz("click SobreInsigneas Vereador");
        Assert.True(Ativo("SobreInsigneas.Lula"));
        Faz("click SobreInsigneas Candidato");
        Assert.False(Ativo("SobreInsigneas.Lula"));
        Faz("click InfoPolitico InfoLula");
        Assert.Equal("Mr. Nine", Texto("InfoPolitico.nome"));
        Assert.Equal("Vereador", Texto("InfoPolitico.cargo"));
        Assert.Equal("230", Texto("InfoPolitico.autoridade"));
        Assert.Equal("3", Texto("InfoPolitico.level"));
    }

    [Fact]
    public void Cargo_bands_set_the_influence_cap()
    {
        PlayerPrefs.SetInt("CiroDentroScene", 1);
        Carrega();
        // Each pair maps a level to its cap, for example level 10 to 150; one load serves all five
        // because the level key is reread during each wait.
        foreach (var (level, cap) in new[] { (2, 70), (6, 120), (10, 150), (20, 180), (30, 200) })
        {
            PlayerPrefs.SetInt("LevelCiro", level);
            Faz("wait 0.1");
            Assert.Equal(cap, Comp<Cargos>("Ciro").maxInflu);
        }
    }

    [Fact]
    public void Cunha_and_Daci_cards_show_their_own_office()
    {
        PlayerPrefs.SetInt("CunhaDentroScene", 1);
        PlayerPrefs.SetString("CargoDaci", "Prefeito");
        Carrega();
        // With no saved office the first card falls back to Candidato, while the second reads the
        // seeded office string.
        Faz("wait 0.1", "click InfoPolitico InfoCunha");
        Assert.Equal("Candidato", Texto("InfoPolitico.cargo"));
        Faz("click InfoPolitico InfoDaci");
        Assert.Equal("Prefeito", Texto("InfoPolitico.cargo"));
        Assert.Equal("Dacioloco", Texto("InfoPolitico.nome"));
    }

    [Fact]
    public void Election_paper_shows_at_popularity_50_and_the_warning_under_49()
    {
        PlayerPrefs.SetInt("LevelLula", 6);
        PlayerPrefs.SetFloat("PopularidadeLula", 55);
        PlayerPrefs.SetInt("LulaDentroScene", 1);
        Carrega();
        // Level 6 with popularity 55 meets the deputy election condition, so the paper appears
        // with its sound and without the warning.
        Faz("wait 0.1");
        Assert.True(Ativo("ConvocaEleicoes.jornalEleicoes"));
        Assert.Equal("Eleições para Deputado", Texto("ConvocaEleicoes.tipoEleicaoTxt"));
        Assert.True(Comp<AudioSource>("ConvocaEleicoes.Jornal").isPlaying);
        Assert.False(Ativo("ConvocaEleicoes.aumentePop"));
        // Dropping to 40, below 49, brings up the raise-popularity warning.
        PlayerPrefs.SetFloat("PopularidadeLula", 40);
        Faz("wait 0.1");
        Assert.True(Ativo("ConvocaEleicoes.aumentePop"));
    }

    [Fact]
    public void Adiar_keeps_the_election_paper_away()
    {
        PlayerPrefs.SetInt("LevelLula", 3);
        PlayerPrefs.SetFloat("PopularidadeLula", 40);
        PlayerPrefs.SetInt("LulaDentroScene", 1);
        Carrega();
        // Adiar postpones the election, so a later popularity of 60 no longer brings the paper.
        Faz("wait 0.1", "click ConvocaEleicoes Adiar");
        PlayerPrefs.SetFloat("PopularidadeLula", 60);
        Faz("wait 0.1");
        Assert.False(Ativo("ConvocaEleicoes.jornalEleicoes"));
    }

    [Fact]
    public void Impeachment_paper_shows_at_popularity_20_or_less_after_level_index_4()
    {
        PlayerPrefs.SetInt("LevelLula", 4);
        PlayerPrefs.SetFloat("PopularidadeLula", 15);
        PlayerPrefs.SetInt("LulaDentroScene", 1);
        Carrega();
        // At level 4 a popularity of 15 is not enough; the paper needs a level above 4 and
        // popularity of at most 20.
        Faz("wait 0.1");
        Assert.False(Ativo("Impeachment.jornalImpeachment"));
        PlayerPrefs.SetInt("LevelLula", 5);
        Faz("wait 0.1");
        Assert.True(Ativo("Impeachment.jornalImpeachment"));
        Assert.True(Comp<AudioSource>("Impeachment.jornalSound").isPlaying);
        // Raising popularity to 25, above 20, hides the paper again.
        PlayerPrefs.SetFloat("PopularidadeLula", 25);
        Faz("wait 0.1");
        Assert.False(Ativo("Impeachment.jornalImpeachment"));
    }

    [Fact]
    public void Level_index_opens_the_locked_menus_and_brings_the_tips_and_the_race_warnings()
    {
        Carrega();
        Faz("wait 0.1");
        Assert.True(Ativo("blockVerba") && Ativo("blockItens") && Ativo("blockDebates"));
        // Index 2 lifts only the verba lock and shows its tip; items and debates stay locked until
        // index 4.
        PlayerPrefs.SetInt("LevelIndice", 2);
        Faz("wait 0.1");
        Assert.True(Ativo("GameManager.msgBlockVerba"));
        Assert.False(Ativo("blockVerba"));
        Assert.True(Ativo("blockItens"));
        Assert.Equal("No level 3, você pode concorrer à Vereador", Texto("GameManager.avisaBatalhaTxt"));
        PlayerPrefs.SetInt("LevelIndice", 4);
        Faz("wait 0.1");
        Assert.True(Ativo("GameManager.msgBlockItens"));
        Assert.True(Ativo("GameManager.msgBlockDebates"));
        // Each index maps to the tip for the next race, for example index 9 announces level 10 for
        // Prefeito.
        foreach (var (indice, level) in new[] { (5, "6, você pode concorrer à Deputado"), (9, "10, você pode concorrer à Prefeito"), (15, "20, você pode concorrer à Governador"), (23, "30, você pode concorrer à Presidente") })
        {
            PlayerPrefs.SetInt("LevelIndice", indice);
            Faz("wait 0.1");
            Assert.Equal("No level " + level, Texto("GameManager.avisaBatalhaTxt"));
        }
        // Reloading at index 23 shows every lock gone, so the unlocks hold across loads.
        Carrega();
        Faz("wait 0.1");
        Assert.False(Ativo("blockVerba") || Ativo("blockItens") || Ativo("blockDebates"));
    }

    [Fact]
    public void Right_code_unlocks_its_item_and_wrong_or_empty_says_senha_incorreta()
    {
        Carrega();
        // A correct code shows the unlock message, activates its item and makes only that
        // customization button usable.
        Faz("type UrnaSecreta.codigoDigitado Palhaço", "click UrnaSecreta VerificaCodigo", "wait 0.1");
        Assert.Equal("Novo item de customização desbloqueado!", Texto("UrnaSecreta.DesblockTxt"));
        Assert.True(Ativo("UrnaSecreta.palhaco"));
        Assert.True(Comp<Button>("itemPalhaco").interactable);
        Assert.False(Comp<Button>("itemBoca").interactable);
        // A code that matches nothing gets the error text and activates no item.
        Faz("type UrnaSecreta.codigoDigitado vaquinha", "click UrnaSecreta VerificaCodigo");
        Assert.Equal("Senha incorreta", Texto("UrnaSecreta.DesblockTxt"));
        Assert.False(Ativo("UrnaSecreta.vaquinha"));
        // After Reset the earlier unlock is gone, and an empty code is also rejected.
        Faz("click UrnaSecreta Reset", "type UrnaSecreta.codigoDigitado", "click UrnaSecreta VerificaCodigo");
        Assert.Equal("Senha incorreta", Texto("UrnaSecreta.DesblockTxt"));
        Assert.False(Ativo("UrnaSecreta.palhaco"));
    }

    [Fact]
    public void Konami_sequence_unlocks_Daci_debate_and_says_when_it_already_is()
    {
        string[] sequencia = { "Cima", "Cima", "Baixo", "Baixo", "Esquerda", "Direita", "Esquerda", "Direita", "B", "A" };
        Carrega();
        Faz("wait 0.1");
        Assert.False(Comp<Button>("DesblockDebateDaci.Politico").interactable);
        // Each arrow and letter is a separate click; the ten-press sequence saves the debate
        // unlock and enables only that debate button.
        foreach (string botao in sequencia) Faz("click Konami " + botao);
        Faz("wait 0.1");
        Assert.True(Ativo("Konami.secredoLiberado"));
        Assert.Equal(1, PlayerPrefs.GetInt("DaciDesblockDebate"));
        Assert.True(Comp<Button>("DesblockDebateDaci.Politico").interactable);
        Assert.False(Comp<Button>("DesblockDebateBolso.Politico").interactable);
        Assert.Equal("Pela Glória de DEUX! Você desbloqueou o debate com Dacioloco", Texto("Konami.textoDesbloqueou"));
        // On a fresh load the saved key makes the same sequence report that the debate is already
        // unlocked.
        Carrega();
        foreach (string botao in sequencia) Faz("click Konami " + botao);
        Assert.Equal("Você já desbloqueou esse debate. Vá até o menu de debates para desbloquear esse personagem", Texto("Konami.textoDesbloqueou"));
    }

    [Fact]
    public void Konami_with_an_extra_press_unlocks_nothing()
    {
        Carrega();
        // A leading extra A breaks the match, so the secret stays hidden and the key stays 0.
        foreach (string botao in new[] { "A", "Cima", "Cima", "Baixo", "Baixo", "Esquerda", "Direita", "Esquerda", "Direita", "B", "A" })
            Faz("click Konami " + botao);
        Assert.False(Ativo("Konami.secredoLiberado"));
        Assert.Equal(0, PlayerPrefs.GetInt("DaciDesblockDebate"));
    }

    [Fact]
    public void Unlock_keys_enable_characters_and_the_saved_outfit_slot_returns()
    {
        // Only one character unlock key is seeded, so only that button turns on, and the saved
        // outfit type Bone reopens just that slot.
        PlayerPrefs.SetInt("CiraoDesblock", 1);
        PlayerPrefs.SetString("TipoObjetoAtivo", "Bone");
        Carrega();
        Faz("wait 0.1");
        Assert.True(Comp<Button>("DesbloqueioPersonagens.ciro").interactable);
        Assert.False(Comp<Button>("DesbloqueioPersonagens.dilma").interactable);
        Assert.True(Ativo("GameManager.Bone"));
        Assert.False(Ativo("GameManager.Roupinhas") || Ativo("GameManager.Rosto") || Ativo("GameManager.Boca"));
    }

    [Fact]
    public void Decoration_bought_with_enough_verba_is_placed_kept_and_can_be_taken_out()
    {
        PlayerPrefs.SetInt("Verba", 30);
        Carrega();
        // The frame costs 30 verba, so 30 minus 30 leaves 0; the item appears and the spending
        // clip is played as a one-shot.
        Faz("click CompraQuadro AtivaFuncoes");
        Assert.Equal(0, PlayerPrefs.GetInt("Verba"));
        Assert.True(Ativo("CompraQuadro.Itensdecoracao"));
        Assert.Equal("GameManager.gastouVerba", Comp<AudioSource>("GameManager.GastouVerba").LastOneShot.name);
        // After reload the owned frame is still placed, its price reads 0 and the coin icon is
        // hidden.
        Carrega();
        Faz("wait 0.1");
        Assert.True(Ativo("CompraQuadro.Itensdecoracao"));
        Assert.Equal("0", Texto("CompraQuadro.txt_preco"));
        Assert.False(Ativo("CompraQuadro.bg_moeda"));
        Faz("click CompraQuadro ForaScene", "wait 0.1");
        Assert.False(Ativo("CompraQuadro.Itensdecoracao"));
    }

    [Fact]
    public void Decoration_short_of_verba_warns_with_a_sound()
    {
        // 79 verba is below the rug's price, so the no-money sound plays, no spending clip fires
        // and the balance stays 79.
        PlayerPrefs.SetInt("Verba", 79);
        Carrega();
        Faz("click CompraTapete AtivaFuncoes");
        Assert.Equal("Você não tem verba o suficiente", Texto("CompraTapete.info"));
        Assert.True(Comp<AudioSource>("CompraTapete.SemVerba").isPlaying);
        Assert.Null(Comp<AudioSource>("GameManager.GastouVerba").LastOneShot);
        Assert.False(Ativo("CompraTapete.Itensdecoracao"));
        Assert.Equal(79, PlayerPrefs.GetInt("Verba"));
    }

    [Fact]
    public void Party_name_and_board_phrase_are_saved_and_shown_on_the_next_start()
    {
        Carrega();
        Assert.Equal("Nome do Partido", Texto("NomePartido.nomePartido"));
        Assert.Equal("Seja Criativo", Texto("SalvaQuadroFrase.fraseNoQuadro"));
        // Typing and then clicking each save button stores the text; the reload shows it in place
        // of the default.
        Faz("type NomePartido.nomePartido Partido da Mortadela", "click NomePartido MudaNomePartido");
        Faz("type SalvaQuadroFrase.fraseNoQuadro Vote em mim", "click SalvaQuadroFrase MudaFrase");
        Carrega();
        Assert.Equal("Partido da Mortadela", Texto("NomePartido.nomePartido"));
        Assert.Equal("Vote em mim", Texto("SalvaQuadroFrase.fraseNoQuadro"));
    }

    [Fact]
    public void Canvases_fade_and_switch()
    {
        Carrega();
        // After a one-second fade the outgoing group is transparent, canvas 3 is enabled and fully
        // visible, and the old canvas is off.
        Faz("click FadeCanvas FadeInCanvas3", "wait 1");
        Assert.Equal(0, Comp<CanvasGroup>("FadeCanvas.CanvasOut").alpha);
        Assert.True(Comp<Canvas>("FadeCanvas.AbreCanvas[3]").enabled);
        Assert.False(Comp<Canvas>("FadeCanvas.FechaCanvas").enabled);
        Assert.Equal(1, Comp<CanvasGroup>("FadeCanvas.CanvasIn[3]").alpha);
        Assert.Equal(0, Comp<CanvasGroup>("FadeCanvas.fadeCanvas").alpha);
        // FadeOut leaves the group transparent and no longer catching clicks.
        Faz("click Fade FadeOut", "wait 1");
        Assert.Equal(0, Comp<CanvasGroup>("Fade").alpha);
        Assert.False(Comp<CanvasGroup>("Fade").blocksRaycasts);
    }

    [Fact]
    public void Menu_toggles_music_fades_and_play_button_pauses_the_theme_until_the_clip_ends()
    {
        Carrega();
        Faz("click AbreFecha AbreFechaMenu");
        Assert.True(Ativo("AbreFecha.Menu"));
        Faz("click AbreFecha AbreFechaMenu");
        Assert.False(Ativo("AbreFecha.Menu"));
        // Two seconds suffice for the fade-in to reach full volume and for the fade-out to stop
        // the source.
        Faz("click FadeInFadeOut FadeIn", "wait 2");
        Assert.Equal(1, Comp<AudioSource>("FadeInFadeOut.som").volume);
        Faz("click FadeInFadeOut FadeOut", "wait 2");
        Assert.False(Comp<AudioSource>("FadeInFadeOut.som").isPlaying);
        AudioSource tema = Comp<AudioSource>("PlayPause.musicaTema");
        // Playing the clip pauses the theme; after 2.1 seconds the clip has ended and the theme
        // resumes.
        Faz("click PlayPause PlayStop");
        Assert.True(Comp<AudioSource>("PlayPause").isPlaying);
        Assert.False(tema.isPlaying);
        Faz("wait 2.1");
        Assert.True(tema.isPlaying);
        // Two presses start and stop the clip, leaving the theme playing.
        Faz("click PlayPause PlayStop", "click PlayPause PlayStop");
        Assert.True(tema.isPlaying);
        Assert.False(Comp<AudioSource>("PlayPause").isPlaying);
    }

    [Fact]
    public void Rewarded_video_adds_verba_and_every_second_canvas_switch_shows_a_video()
    {
        Carrega();
        // Watching the rewarded ad and then claiming grants 60 verba from an empty balance.
        Faz("click AdManager GanhaVerbaAd", "click GameManager GanhaVerba");
        Assert.Equal(60, PlayerPrefs.GetInt("Verba"));
        Assert.Contains("[anúncio] rewardedVideo", Tela.ToString());
        // One switch logs no video; after three switches in all exactly one video line is logged.
        Faz("click FadeCanvas FadeInCanvas1");
        Assert.DoesNotContain("[anúncio] video", Tela.ToString());
        Faz("click FadeCanvas FadeInCanvas2", "click FadeCanvas FadeInCanvas3");
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Tela.ToString(), @"\[anúncio\] video"));
    }

    [Fact]
    public void Leaving_opens_minigames_panels_the_page_and_quits()
    {
        PlayerPrefs.SetInt("Verba", 10);
        Carrega();
        Faz("click GameManager AlimentosAberto", "click GameManager PainelPartidoOn", "click GameManager PainelPersonagensOn");
        Assert.True(Ativo("GameManager.canvas_alimentos") && Ativo("GameManager.painelPartido") && Ativo("GameManager.painelPersonagens"));
        Faz("click GameManager AlimentosFechado", "click GameManager PainelPartidoOff");
        Assert.False(Ativo("GameManager.canvas_alimentos") || Ativo("GameManager.painelPartido"));
        Faz("click Hiperlink AbrirFacebook");
        Assert.Contains("https://www.facebook.com/examplepage/", Tela.ToString());
        // Deleting the saved prefs removes the seeded Verba key.
        Faz("click DesbloqueioPersonagens deletePlayerPrefs");
        Assert.False(PlayerPrefs.HasKey("Verba"));
        // The quit request is only recorded, so the later minigames click still switches the
        // active scene.
        Faz("click GameManager SairJogo");
        Assert.True(Host.QuitRequested);
        Faz("click GameManager miniGames");
        Assert.Equal("EscolhaMiniGames", Host.ActiveSceneName);
    }
}
