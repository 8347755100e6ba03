/*
 * Checks the party screen's rules for a candidate: joining and leaving, the tips, the per-second
 * drain of popularity and Ficha Limpa, the CPI and Alma Honesta thresholds, influence, bribes and
 * levels. Each test seeds keys such as PopularidadeLula, FichaLula, InfluLula, LevelLula and Verba
 * before or between loads. It then acts by clicking PartidoManager, GameManager and the Intera
 * objects, and reads the results back from the same keys and the on-screen texts. Most tests start
 * with ComLula, so Lula is the party's one candidate and the keys read are his.
 */
using UnityEngine;
using Xunit;

/// <summary>The party, popularity, Ficha Limpa, influence and levels.</summary>
public class PartidoTests : Cena
{
    /// <summary>
    /// Verba is saved before the scene loads, so the scene starts with it; Lula is then put into
    /// the party.
    /// </summary>
    void ComLula(int verba = 0)
    {
        PlayerPrefs.SetInt("Verba", verba);
        Carrega();
        Faz("click PartidoManager AtivaLula");
    }

    [Fact]
    public void Candidate_enters_and_leaves_and_comes_back_on_the_next_start()
    {
        Carrega();
        // A short wait lets the scene's first frames run before the screens are checked.
        Faz("wait 0.1");
        Assert.True(Ativo("GameManager.msgColocaPartido"));
        Faz("click PartidoManager AtivaCiro", "wait 0.1");
        Assert.True(Ativo("Ciro"));
        Assert.True(Ativo("GameManager.msgSelecione"));
        Faz("click GameManager MsgInflu", "click GameManager MsgFicha", "click GameManager MsgPop");
        Assert.True(Ativo("GameManager.msgInflu") && Ativo("GameManager.msgFicha") && Ativo("GameManager.msgPop"));
        // Reloading still shows Ciro, so joining the party is saved. Leaving writes 0 to
        // CiroDentroScene, so the next load leaves him out.
        Carrega();
        Faz("wait 0.1");
        Assert.True(Ativo("Ciro"));
        Assert.False(Ativo("GameManager.msgColocaPartido"));
        Faz("click PartidoManager DesativaCiro");
        Assert.False(Ativo("Ciro"));
        Carrega();
        Faz("wait 0.1");
        Assert.False(Ativo("Ciro"));
        Assert.Equal(0, PlayerPrefs.GetInt("CiroDentroScene"));
    }

    [Fact]
    public void Tips_need_exactly_one_party_member()
    {
        // With nobody in the party, the influence and popularity tips stay closed. The minigame
        // tip depends on LevelIndice instead, set here to 1.
        Carrega();
        Faz("click GameManager MsgInflu", "click GameManager MsgPop");
        Assert.False(Ativo("GameManager.msgInflu"));
        Assert.False(Ativo("GameManager.msgPop"));
        PlayerPrefs.SetInt("LevelIndice", 1);
        Faz("click GameManager MsgGames");
        Assert.True(Ativo("GameManager.msgMiniGames"));
    }

    [Fact]
    public void Switching_candidate_shows_the_new_one_popularity()
    {
        PlayerPrefs.SetFloat("PopularidadeCiro", 80);
        ComLula();
        Faz("wait 0.1", "click PartidoManager DesativaLula");
        // Once Lula has left, making Ciro the candidate copies his saved popularity of 80 into
        // PopularidadeNaScene.
        Comp<Partido>("PartidoManager").AtivaCiro();
        Assert.Equal(80, PlayerPrefs.GetFloat("PopularidadeNaScene"), 0);
    }

    [Fact]
    public void Popularity_deposit_costs_10_verba_and_adds_10()
    {
        ComLula(25);
        Faz("click InteraPop DepositaVerba", "wait 0.1");
        // 25 - 10 = 15 Verba. The starting popularity of 50 goes to 60, shown on both the
        // candidate's text and the panel's text.
        Assert.Equal(15, PlayerPrefs.GetInt("Verba"));
        Assert.Equal("60", Texto("Lula.pop_txtUI"));
        Assert.Equal("60", Texto("InteraPop.pop_txtUI"));
        Assert.True(Ativo("InteraPop.feliz"));
    }

    [Fact]
    public void Popularity_deposit_is_refused_when_verba_is_short_or_popularity_over_90()
    {
        ComLula(9);
        // Verba 9 is one short of the deposit's cost of 10, so nothing is taken.
        Faz("click InteraPop DepositaVerba");
        Assert.Equal("Você não tem verba suficiente", Texto("InteraPop.info"));
        Assert.Equal(9, PlayerPrefs.GetInt("Verba"));
        PlayerPrefs.SetFloat("PopularidadeLula", 95);
        PlayerPrefs.SetInt("Verba", 50);
        // Popularity 95 is over the 90 limit, so the deposit is refused and all 50 Verba stay.
        // Three seconds later the message box is hidden again.
        Faz("wait 0.1", "click InteraPop DepositaVerba");
        Assert.Equal("Você já é bastante popular", Texto("InteraPop.info"));
        Assert.Equal(50, PlayerPrefs.GetInt("Verba"));
        Faz("wait 3");
        Assert.False(Ativo("InteraPop.msg"));
    }

    [Fact]
    public void Popularity_drains_per_second_and_rises_to_51_when_honest()
    {
        ComLula();
        Faz("wait 10");
        // Ten seconds at 0.07 a second take popularity from 50 to 49.3.
        Assert.Equal(50 - 10 * 0.07f, PlayerPrefs.GetFloat("PopularidadeLula"), 1);
        PlayerPrefs.SetFloat("FichaLula", 95);
        PlayerPrefs.SetFloat("PopularidadeLula", 45);
        // With Ficha 95, above 90, popularity climbs from 45 and is near 51 after 20 seconds,
        // within half a point.
        Faz("wait 20");
        Assert.Equal(51, PlayerPrefs.GetFloat("PopularidadeLula"), 0);
        Assert.Equal("Com Ficha Limpa acima de 90, você é a maior Alma Honesta do Brasil! Sua Popularidade aumenta.", Texto("GameManager.alertaFichaTxt"));
        Assert.True(Ativo("GameManager.alertaFicha"));
    }

    [Fact]
    public void Ficha_deposit_costs_10_verba_adds_10_and_drains()
    {
        ComLula(10);
        Faz("click InteraFicha DepositaVerba", "wait 0.1");
        // 10 Verba pays for exactly one deposit, so the second one below is refused. Ficha starts
        // at 50 and goes to 60.
        Assert.Equal(0, PlayerPrefs.GetInt("Verba"));
        Assert.Equal("60", Texto("InteraFicha.ficha_txtUI"));
        Assert.Contains("Mr. Nine, a alma mais honesta do Brasil", Texto("InteraFicha.txtDelação"));
        Faz("wait 10");
        // Ten seconds at 0.07 a second take Ficha from 60 to about 59.3.
        Assert.Equal(60 - 10 * 0.07f, PlayerPrefs.GetFloat("FichaLula"), 1);
        Faz("click InteraFicha DepositaVerba");
        Assert.Equal("Você não tem verba suficiente", Texto("InteraFicha.info"));
    }

    [Fact]
    public void Ficha_over_90_refuses_the_deposit()
    {
        PlayerPrefs.SetFloat("FichaLula", 95);
        ComLula(50);
        // Ficha 95 is above 90, so the deposit is refused and Verba stays at 50.
        Faz("wait 0.1", "click InteraFicha DepositaVerba");
        Assert.Equal("Você já é a alma mais honesta do Brasil", Texto("InteraFicha.info"));
        Assert.Equal(50, PlayerPrefs.GetInt("Verba"));
    }

    [Fact]
    public void Ficha_under_10_brings_a_cpi_that_drains_influence()
    {
        PlayerPrefs.SetFloat("FichaLula", 9);
        PlayerPrefs.SetFloat("InfluLula", 30);
        ComLula();
        // Ficha 9 is under 10, so a CPI is on within ten seconds. Influence falls from 30 to about
        // 27, within half a point.
        Faz("wait 10");
        Assert.Equal(1, PlayerPrefs.GetInt("CPI"));
        Assert.Equal(27, PlayerPrefs.GetFloat("InfluLula"), 0);
        Assert.Equal("Ficha Limpa menor que 10 te levo a ser investigado em uma CPI. Popularidade e Influência são perdidadas", Texto("GameManager.alertaFichaTxt"));
        Assert.True(Ativo("GameManager.alertaFicha"));
    }

    [Fact]
    public void Ficha_thresholds_set_cpi_below_10_and_alma_honesta_above_90()
    {
        PlayerPrefs.SetFloat("FichaLula", 10.5f);
        ComLula();
        Faz("wait 0.1");
        // At 0.07 a second, 10.5 takes (10.5 - 10) / 0.07 ≈ 7.1 seconds to fall below 10. So CPI
        // is still 0 after 0.1 seconds and 1 after ten.
        Assert.Equal(0, PlayerPrefs.GetInt("CPI"));
        Faz("wait 10");
        Assert.Equal(1, PlayerPrefs.GetInt("CPI"));
        PlayerPrefs.SetFloat("FichaLula", 90.5f);
        Faz("wait 0.1");
        // Setting Ficha to 90.5 turns Alma Honesta on within one short wait.
        Assert.Equal(1, PlayerPrefs.GetInt("AlmaHonesta"));
        // Ten seconds later Ficha is 90.5 - 0.7 = 89.8, below 90, so Alma Honesta is off, and CPI
        // is 0 by then as well.
        Faz("wait 10");
        Assert.Equal(0, PlayerPrefs.GetInt("AlmaHonesta"));
        Assert.Equal(0, PlayerPrefs.GetInt("CPI"));
    }

    [Fact]
    public void Ficha_falling_to_20_raises_the_low_alert()
    {
        PlayerPrefs.SetFloat("FichaLula", 20.5f);
        ComLula();
        // 20.5 takes about 7.1 seconds to fall to 20 at 0.07 a second, so the alert is still off
        // after 0.1 seconds and on after 8.
        Faz("wait 0.1");
        Assert.False(Ativo("GameManager.alertaFicha"));
        Faz("wait 8");
        Assert.Equal("Ficha Limpa menor que 10 causou uma CPI. Você perde Popularidade e Influência mais rápido", Texto("GameManager.alertaFichaTxt"));
        Assert.True(Ativo("GameManager.alertaFicha"));
    }

    [Fact]
    public void In_a_cpi_popularity_10_costs_a_level_and_10_ficha()
    {
        PlayerPrefs.SetFloat("FichaLula", 5);
        PlayerPrefs.SetFloat("PopularidadeLula", 10);
        PlayerPrefs.SetInt("LevelLula", 4);
        ComLula();
        // Ficha 5 means a CPI. Popularity 10 then costs one level, 4 to 3, and Ficha falls from 5
        // to 0, not below 0.
        Faz("wait 0.2");
        Assert.Equal(3, PlayerPrefs.GetInt("LevelLula"));
        Assert.Equal(0, PlayerPrefs.GetFloat("FichaLula"), 0);
        Assert.Equal("Ficha-Limpa baixa causa CPI. Você perdeu um level :(", Texto("GameManager.alertaInfluTxt"));
        // A further second leaves the level at 3, so the level is lost once.
        Faz("wait 1");
        Assert.Equal(3, PlayerPrefs.GetInt("LevelLula"));
    }

    [Fact]
    public void A_level_lost_in_a_cpi_stops_at_0_and_a_level_up_counts_from_the_lowered_level()
    {
        PlayerPrefs.SetFloat("FichaLula", 5);
        PlayerPrefs.SetFloat("PopularidadeLula", 10);
        ComLula();
        Faz("wait 0.2");
        // From the starting level 0, the lost level leaves LevelLula at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("LevelLula"));
        // The social bonus reaches the cap of level 4 in the frame that popularity falls to 10:
        // 4 - 1 + 1.
        PlayerPrefs.SetInt("LevelLula", 4);
        PlayerPrefs.SetFloat("InfluLula", 95);
        PlayerPrefs.SetFloat("PopularidadeLula", 50);
        // Reloaded so that the scene starts from the level, influence and popularity saved just
        // above.
        Carrega();
        Faz("wait 0.1", "click GameManager GanhaInflu");
        PlayerPrefs.SetFloat("PopularidadeLula", 10);
        Faz("wait 0.2");
        Assert.Equal(4, PlayerPrefs.GetInt("LevelLula"));
        Assert.Equal("LVL: 4", Texto("Lula.level_txtUI"));
    }

    [Fact]
    public void Social_interaction_adds_10_influence()
    {
        ComLula();
        // Influence starts at 0, so one social interaction shows 10 on the candidate's text and in
        // InfluLula.
        Faz("click GameManager GanhaInflu", "wait 0.1");
        Assert.Equal("10", Texto("Lula.influ_txtUI"));
        Assert.Equal(10, PlayerPrefs.GetFloat("InfluLula"), 0);
    }

    [Fact]
    public void Twelve_bribes_complete_the_allies_and_add_50_once()
    {
        ComLula(60);
        // Twelve bribes use up all 60 Verba, 5 each. Together they add 50 influence once, and no
        // single bribe adds any.
        for (int i = 0; i < 4; i++) Faz("click InteraInflu Propina1", "click InteraInflu Propina2", "click InteraInflu Propina3");
        Faz("wait 1");
        Assert.Equal(0, PlayerPrefs.GetInt("Verba"));
        Assert.Equal(50, PlayerPrefs.GetFloat("InfluLula"), 0);
        Assert.Equal("50", Texto("InteraInflu.influ_txtUI"));
        // With no Verba left, a thirteenth bribe is refused.
        Faz("click InteraInflu Propina1");
        Assert.Equal("Você não tem verba suficiente", Texto("InteraInflu.info"));
    }

    [Fact]
    public void Reaching_the_office_cap_gives_a_level_verba_ficha_alert_and_sound()
    {
        PlayerPrefs.SetFloat("InfluLula", 65);
        ComLula(0);
        // Influence 65 + 10 = 75 crosses the level-0 cap, giving level 1. Verba goes from 0 to 30
        // and Ficha from 50 to 60.
        Faz("click GameManager GanhaInflu", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("LevelLula"));
        Assert.Equal(30, PlayerPrefs.GetInt("Verba"));
        Assert.Equal(60, PlayerPrefs.GetFloat("FichaLula"), 0);
        Assert.Equal("LVL: 1", Texto("Lula.level_txtUI"));
        Assert.Equal("Você passou de level e ganhou verba e Ficha Limpa!", Texto("GameManager.alertaInfluTxt"));
        Assert.True(Ativo("GameManager.alertaInflu"));
        // The sound is checked by the name of the clip that was last played with PlayOneShot.
        Assert.Equal("GameManager.brasilll", Comp<AudioSource>("GameManager.brasil").LastOneShot.name);
    }
}
