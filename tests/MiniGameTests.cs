/*
 * Drives the minigame menu and its three games (the quiz, the flying bird and the doodle) through
 * the player's text commands, then checks the saved Verba, the on-screen texts and which screens
 * are active. Each test loads a scene with Carrega and acts with Faz: clicks on a named object's
 * method, taps, touches and waits. It reads the results back through Obj, Comp, Texto, Ativo or
 * PlayerPrefs. The fixture resets the host and seeds Random with 7, so the counts that depend on
 * chance come out the same on every run.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The minigame menu, the quiz, VoaDaciolo and Doodle.</summary>
public class MiniGameTests : Cena
{
    [Fact]
    public void Minigame_menu_opens_each_game_and_the_way_back_shows_a_video_on_some_visits()
    {
        Carrega();
        Faz("click GameManager miniGames");
        Faz("click VaiPraScene SceneVoaDaciolo");
        Assert.Equal("VoaDaciolo", Host.ActiveSceneName);
        // The "scene" command loads Quiz directly rather than through the menu's button, so the
        // return to the menu is also checked from a scene that the menu didn't open.
        Faz("scene Quiz", "click VaiPraScene SceneMiniGames");
        Assert.Equal("EscolhaMiniGames", Host.ActiveSceneName);
        for (int i = 0; i < 30; i++)
        {
            Faz("click VaiPraScene SceneDoodle");
            Assert.Equal("Doodle", Host.ActiveSceneName);
            Faz("click VaiPraScene SceneMiniGames");
        }
        Assert.Equal("EscolhaMiniGames", Host.ActiveSceneName);
        // Counts the lines that the ad service prints for the video placement. There are 31
        // returns to the menu in all: one from Quiz and 30 from Doodle. The range 12 to 28 allows
        // for chance, but the test fails if videos never show or show on every return.
        int videos = Regex.Matches(Tela.ToString(), @"\[anúncio\] video").Count;
        Assert.InRange(videos, 12, 28);
    }

    /// <summary>
    /// Finds which button holds the right answer by comparing the current question's options in
    /// Resp_A, Resp_B and Resp_C with respCerta. If none of the three matches, it returns
    /// RESPOSTA_D without checking that option.
    /// </summary>
    string RespostaCerta(QuizManager quiz)
    {
        string certa = quiz.respCerta[quiz.indiceAtual];
        if (quiz.Resp_A[quiz.indiceAtual] == certa) return "RESPOSTA_A";
        if (quiz.Resp_B[quiz.indiceAtual] == certa) return "RESPOSTA_B";
        return quiz.Resp_C[quiz.indiceAtual] == certa ? "RESPOSTA_C" : "RESPOSTA_D";
    }

    [Fact]
    public void Quiz_right_answer_adds_5_verba_and_moves_on_and_wrong_ends_the_round()
    {
        // The party name is saved before loading so that it can appear among the answer options
        // after Restart; see the Resp_D check at the end.
        PlayerPrefs.SetString("NomePartido", "Partido Novo");
        Carrega("Quiz");
        QuizManager quiz = Comp<QuizManager>("QuizManager");
        string pergunta = Texto("QuizManager.pergTxt");
        Faz("click QuizManager " + RespostaCerta(quiz));
        // From an empty save, one right answer gives Verba 0 + 5 = 5, and the hit counter on
        // screen shows the same 5.
        Assert.Equal(5, PlayerPrefs.GetInt("Verba"));
        Assert.Equal("5", Texto("QuizManager.acertosTxt"));
        Assert.NotEqual(pergunta, Texto("QuizManager.pergTxt"));
        // Perg holds 16 questions after Restart and 15 once a question has been answered, so the
        // count drops by one for each answer.
        Assert.Equal(15, quiz.Perg.Count);
        Assert.False(Ativo("QuizManager.telaGameOver"));
        string errada = RespostaCerta(quiz) == "RESPOSTA_A" ? "RESPOSTA_B" : "RESPOSTA_A";
        Faz("click QuizManager " + errada);
        Assert.True(Ativo("QuizManager.telaGameOver"));
        // A wrong answer ends the round but takes nothing back, so Verba stays at 5.
        Assert.Equal(5, PlayerPrefs.GetInt("Verba"));
        Faz("click QuizManager Restart");
        Assert.False(Ativo("QuizManager.telaGameOver"));
        Assert.Equal(16, quiz.Perg.Count);
        Assert.Contains("Partido Novo", quiz.Resp_D);
    }

    [Fact]
    public void Quiz_timer_ends_the_round_after_30_seconds()
    {
        Carrega("Quiz");
        // After 29.9 of the 30 seconds, the timer already reads 0 but the round is still on.
        // Another 0.2 seconds, 30.1 in all, crosses the limit.
        Faz("wait 29.9");
        Assert.False(Ativo("QuizManager.telaGameOver"));
        Assert.Equal("0", Texto("QuizManager.timer"));
        Faz("wait 0.2");
        Assert.True(Ativo("QuizManager.telaGameOver"));
    }

    [Fact]
    public void Quiz_answering_every_question_ends_with_the_game_over_screen()
    {
        PlayerPrefs.SetString("NomePartido", "PN");
        Carrega("Quiz");
        QuizManager quiz = Comp<QuizManager>("QuizManager");
        // Sixteen right answers at 5 each give 80 Verba. Running out of questions shows the same
        // game-over screen and leaves the music stopped.
        for (int i = 0; i < 16; i++) Faz("click QuizManager " + RespostaCerta(quiz));
        Assert.Equal(80, PlayerPrefs.GetInt("Verba"));
        Assert.True(Ativo("QuizManager.telaGameOver"));
        Assert.False(Comp<AudioSource>("QuizManager.Musica").isPlaying);
    }

    void VoaAte(float segundos)
    {
        // Flaps once, then waits 0.58 seconds, until the loop counter, stepped by 0.6, reaches the
        // given number of seconds.
        for (float t = 0; t < segundos; t += 0.6f) Faz("tap", "wait 0.58");
    }

    [Fact]
    public void Bird_scores_a_column_adds_verba_dies_on_a_hit_and_restarts()
    {
        PlayerPrefs.SetInt("Verba", 10);
        Carrega("VoaDaciolo");
        VoaAte(3);
        // The score text shows the saved total (10 + 5 = 15), not this run's gain; qtoGanhou shows
        // the gain of 5 once the run ends.
        Assert.Equal("15", Texto("GameControl.scoreText"));
        Assert.Equal(15, PlayerPrefs.GetInt("Verba"));
        Assert.Equal(-1.8f, GameControl.instance.scrollSpeed, 3);
        Assert.False(Ativo("GameControl.gameOvertext"));
        // Two seconds without a flap end the run.
        Faz("wait 2");
        Assert.True(Ativo("GameControl.gameOvertext"));
        Assert.Equal("5", Texto("GameControl.qtoGanhou"));
        Assert.Equal("Die", Comp<Animator>("Bird").LastTrigger);
        Assert.Equal(Vector2.zero, Comp<Rigidbody2D>("Column2").velocity);
        // Reiniciar clears gameOver and hides the game-over text, but the score text still shows
        // the saved 15.
        Faz("click GameControl Reiniciar");
        Assert.False(GameControl.instance.gameOver);
        Assert.Equal("15", Texto("GameControl.scoreText"));
        Assert.False(Ativo("GameControl.gameOvertext"));
    }

    [Fact]
    public void Bird_without_flaps_hits_the_ground_and_taps_no_longer_flap()
    {
        Carrega("VoaDaciolo");
        // 1.5 seconds without a flap end the run, and the later tap doesn't undo that. Nothing is
        // scored, so Verba stays at 0.
        Faz("wait 1.5", "tap", "wait 0.1");
        Assert.True(GameControl.instance.gameOver);
        Assert.Equal("Die", Comp<Animator>("Bird").LastTrigger);
        Assert.Equal(0, PlayerPrefs.GetInt("Verba"));
    }

    [Fact]
    public void Columns_speed_the_scroll_and_the_course_goes_on_past_15_and_ground_pieces_repeat_ahead()
    {
        Carrega("VoaDaciolo");
        VoaAte(12);
        // From 0, Verba 25 is five columns at the 5 each seen in the first bird test. At up to 3
        // units a second for twelve seconds the ground would drift about 36 units, so both pieces
        // staying within 20 units of the origin shows they are moved ahead as they scroll away.
        Assert.Equal(25, PlayerPrefs.GetInt("Verba"));
        Assert.Equal(-3f, Comp<Rigidbody2D>("Ground1").velocity.x, 3);
        Assert.InRange(Obj("Ground1").transform.position.x, 0, 20);
        Assert.InRange(Obj("Ground2").transform.position.x, -20, 0);
    }

    [Fact]
    public void Doodle_follows_the_finger_that_touched_it_until_the_touch_ends()
    {
        Carrega("Doodle");
        Faz("touch 240 400 Began", "touch 300 400 Moved");
        // The touch that began on the doodle drags it. The Vector2 comparison drops z, so the next
        // line checks z on its own.
        Assert.Equal(new Vector2(0.75f, 1.25f), (Vector2)Obj("Doodle").transform.position);
        Assert.Equal(0, Obj("Doodle").transform.position.z);
        // After Ended, a later Moved touch elsewhere leaves the doodle where it was.
        Faz("touch 300 400 Ended", "touch 100 100 Moved");
        Assert.Equal(new Vector2(0.75f, 1.25f), (Vector2)Obj("Doodle").transform.position);
    }
}
