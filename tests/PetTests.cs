/*
 * Seeds pet and gold values in PlayerPrefs, loads the scene with Carrega, drives it with Faz
 * commands such as waits and clicks, then reads back UI texts, active flags and saved values. Keys
 * set before Carrega give the starting state, and keys changed later are picked up within the next
 * short wait.
 */
using UnityEngine;
using Xunit;

/// <summary>Pet care and the pet food shop.</summary>
public class PetTests : Cena
{
    [Fact]
    public void Pet_drains_per_second_and_the_bonus_gives_a_level()
    {
        PlayerPrefs.SetFloat("ExpPet", 50);
        Carrega();
        // Life and hunger each fall three points in three seconds, from 100 to 97.
        Faz("wait 3");
        Assert.Equal("97%", Texto("pet.vidaPet_txtUI"));
        Assert.Equal("97%", Texto("pet.fomePet_txtUI"));
        Faz("click GameManager Recompensas", "wait 0.1");
        Assert.Equal(2, PlayerPrefs.GetInt("LevelPet"));
        Assert.Equal("75", Texto("pet.goldPet_txtUI"));
        Assert.Equal("100%", Texto("pet.energiaPet_txtUI"));
    }

    [Fact]
    public void Lamp_off_lets_energy_recover_and_on_drains_it()
    {
        PlayerPrefs.SetFloat("EnergiaPet", 50);
        Carrega();
        // Lamp off, energy climbs one point a second, 50 to 52; lamp on, it falls at the same
        // rate, 52 minus 4 gives 48.
        Faz("click GameManager AbajurDesligado", "wait 2");
        Assert.Equal("52%", Texto("pet.energiaPet_txtUI"));
        Faz("click GameManager AbajurLigado", "wait 4");
        Assert.Equal("48%", Texto("pet.energiaPet_txtUI"));
    }

    [Fact]
    public void Life_and_hunger_recover_while_their_inspector_flags_are_on()
    {
        PlayerPrefs.SetFloat("VidaPet", 50);
        PlayerPrefs.SetFloat("FomePet", 50);
        Carrega();
        virtualPet pet = Comp<virtualPet>("pet");
        // Both recovery switches are public fields set directly on the component, so no click is
        // needed.
        pet.PodeRecuperar_vida = pet.PodeRecuperar_Fome = true;
        Faz("wait 2");
        Assert.Equal("52%", Texto("pet.vidaPet_txtUI"));
        Assert.Equal("52%", Texto("pet.fomePet_txtUI"));
    }

    [Fact]
    public void Level_3_promotes_the_pet_to_vereador_with_message_and_notification()
    {
        PlayerPrefs.SetInt("LevelPet", 3);
        // ProximaFuncao holds the level of the next promotion; matching the seeded level makes it
        // fire on the first update.
        PlayerPrefs.SetInt("ProximaFuncao", 3);
        Carrega();
        Faz("wait 0.1");
        Assert.Equal("Vereador Zé", Texto("pet.nomePet_txtUI"));
        Assert.Equal("Parabéns! Zé agora é vereador", Texto("pet.info"));
        Assert.Equal(1, PlayerPrefs.GetInt("IndiceEvolucoes"));
        Assert.Contains("Bem vindo à câmara dos vereadores Sr. Dr. Zé", Tela.ToString());
        Faz("wait 3");
        Assert.False(Ativo("pet.bg_msg"));
    }

    [Fact]
    public void Level_5_and_15_promote_once_each_in_order()
    {
        PlayerPrefs.SetInt("LevelPet", 5);
        PlayerPrefs.SetInt("ProximaFuncao", 5);
        Carrega();
        Faz("wait 0.1");
        Assert.Equal("Deputado Zé", Texto("pet.nomePet_txtUI"));
        // The next threshold moves on to 15, so raising the level to 15 promotes again instead of
        // repeating the deputy step.
        Assert.Equal(15, PlayerPrefs.GetInt("ProximaFuncao"));
        PlayerPrefs.SetInt("LevelPet", 15);
        Faz("wait 0.1");
        Assert.Equal("Presidente Zé", Texto("pet.nomePet_txtUI"));
        Assert.Equal(3, PlayerPrefs.GetInt("IndiceEvolucoes"));
    }

    [Fact]
    public void All_three_stats_at_zero_shows_the_pet_dead_at_any_level()
    {
        PlayerPrefs.SetInt("LevelPet", 15);
        Carrega();
        Faz("wait 0.1");
        // All three stats are set just above zero after loading, and the death title then replaces
        // the level 15 title.
        PlayerPrefs.SetFloat("VidaPet", 0.01f);
        PlayerPrefs.SetFloat("EnergiaPet", 0.01f);
        PlayerPrefs.SetFloat("FomePet", 0.01f);
        Faz("wait 0.1");
        Assert.Equal("Zé morreu :(", Texto("pet.nomePet_txtUI"));
        Assert.Equal("0%", Texto("pet.vidaPet_txtUI"));
    }

    [Fact]
    public void Food_with_enough_gold_adds_its_values_and_pays()
    {
        PlayerPrefs.SetInt("Gold", 25);
        PlayerPrefs.SetFloat("FomePet", 40);
        Carrega();
        // Coxinha costs 20 gold and adds 30 hunger: 25 minus 20 leaves 5, and 40 plus 30 gives 70.
        Faz("click AlimentoCoxinha AtivaFuncoes");
        Assert.Equal(5, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(70, PlayerPrefs.GetFloat("FomePet"), 0);
        Assert.False(Ativo("AlimentoCoxinha.bg_msg"));
    }

    [Fact]
    public void Food_short_of_gold_warns_for_two_seconds_and_charges_nothing()
    {
        // 19 gold is one short of the 20 price, so nothing is charged.
        PlayerPrefs.SetInt("Gold", 19);
        Carrega();
        Faz("click AlimentoCoxinha AtivaFuncoes");
        Assert.Equal("Você não tem verba o suficiente", Texto("AlimentoCoxinha.info"));
        Assert.True(Ativo("AlimentoCoxinha.bg_msg"));
        Assert.Equal(19, PlayerPrefs.GetInt("Gold"));
        // After two seconds the warning panel hides and its text is cleared.
        Faz("wait 2");
        Assert.False(Ativo("AlimentoCoxinha.bg_msg"));
        Assert.Equal("", Texto("AlimentoCoxinha.info"));
    }
}
