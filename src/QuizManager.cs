/*
 * Runs a timed multiple-choice quiz on a Unity component. Restart fills six parallel lists, one
 * entry per question, and shows a random one. The four button handlers compare the chosen option's
 * text with the correct-answer text and call Acertou or Errou. Acertou removes the answered
 * question from every list, adds points and a persistent balance under the "Verba" PlayerPrefs
 * key, and draws the next index, while Errou shows the game-over screen. Update counts the timer
 * down each frame and treats a timeout as a wrong answer, and every method shares indiceAtual as
 * the current position in the lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Assets.SimpleAndroidNotifications;


public class QuizManager : MonoBehaviour
{

    /// <summary>
    /// UI text fields for the question and its four options; Restart and Acertou write the current
    /// entry into them.
    /// </summary>
    public Text pergTxt;
    public Text resp_ATxt;
    public Text resp_BTxt;
    public Text resp_CTxt;
    public Text resp_DTxt;
    public Text timer, acertosTxt, verbaTxt;

    /// <summary>
    /// Parallel lists: entry i of each list describes question i, so every add or removal must
    /// touch all six at the same index to keep them aligned.
    /// </summary>
    public List <string> Perg;
    public List <string> Resp_A;
    public List <string> Resp_B;
    public List <string> Resp_C;
    public List <string> Resp_D;
    public List <string> respCerta;
    /// <summary>
    /// Index of the question on screen; Restart and Acertou draw it from 0 to Perg.Count minus one.
    /// </summary>
    public int indiceAtual;
    /// <summary>
    /// Seconds left for the current question; set back to 30 on a new question, a timeout or
    /// Restart.
    /// </summary>
    public float Timer = 30;
    /// <summary>
    /// verba is the balance loaded from PlayerPrefs and acertos is this round's score; both grow by
    /// recompensaVerba for each correct answer.
    /// </summary>
    public int verba, acertos;
    public int recompensaVerba = 5;
    public AudioSource controlAudio, Musica;
    public AudioClip SomAcerto, SomErro, Acabou;
    public GameObject telaGameOver;
    public GameObject deNovoBtn;

    public void Awake()
    {
        // The stored balance is read only here; later gains go both into this field and into the
        // stored key.
        verba = PlayerPrefs.GetInt("Verba");
        verbaTxt.text = verba.ToString();

        // Questions are built only when the lists are empty, so entries filled in the Inspector
        // are kept as they are.
        if (Perg.Count == 0)
        {
            Restart();
        }
    }	

	private void Update()
	{
        print(Perg.Count);
        // Shown as whole seconds: 12.4 displays 12 and 12.6 displays 13.
        timer.text = Mathf.Round(Timer).ToString();
        // The timer stands still while the game-over screen is up, until Restart hides it.
        if (!telaGameOver.activeSelf) Timer -= Time.deltaTime;
        verbaTxt.text = verba.ToString();
        acertosTxt.text = acertos.ToString();
        // Resetting to 30 makes a timeout call Errou once instead of on every frame.
        if (Timer <= 0)
        {
            Errou();
            Timer = 30;
        }

        
        print(indiceAtual);
    }

    public void RESPOSTA_A()
    {
        // Correctness is judged by comparing option text with respCerta text, not by letter, so
        // two options with identical text would both count as correct.
        if (Resp_A[indiceAtual] == respCerta[indiceAtual])
        {
          
        Acertou();
        }

    else
        {
            Errou();
        }


    }

    /// <summary>
    /// Same text comparison as RESPOSTA_A, using the B option.
    /// </summary>
    public void RESPOSTA_B()
    {
        if (Resp_B[indiceAtual] == respCerta[indiceAtual])
        {
            
            Acertou();
        } 
            

        else
        {
            Errou();
        }


    }

    public void RESPOSTA_C()
    {
        if (Resp_C[indiceAtual] == respCerta[indiceAtual])
        {
           
            Acertou();
        }
       

       

        else
        {
            Errou();
        }


    }

    public void RESPOSTA_D()
    {
        if (Resp_D[indiceAtual] == respCerta[indiceAtual])
        {
          
            Acertou();
        }

        else
        {
            Errou();
        }


    }


    public void Acertou()
    {
        // The stored balance in PlayerPrefs rises by recompensaVerba before either branch below
        // runs.
        controlAudio.PlayOneShot(SomAcerto, 1.0f);
        PlayerPrefs.SetInt("Verba",PlayerPrefs.GetInt ("Verba") + (recompensaVerba));
        // acertos counts points, not answers: with recompensaVerba at 5, three correct answers
        // give 15.
        acertos = recompensaVerba + acertos;
        acertosTxt.text = acertos.ToString();

        if (indiceAtual < Perg.Count)
        {
            // Drops the answered question from all six lists at the same index, so a question is
            // not asked twice in one round.
            Perg.RemoveAt(indiceAtual);
            Resp_A.RemoveAt(indiceAtual);
            Resp_B.RemoveAt(indiceAtual);
            Resp_C.RemoveAt(indiceAtual);
            Resp_D.RemoveAt(indiceAtual);
            respCerta.RemoveAt(indiceAtual);
            // Integer Random.Range excludes the upper bound, so with 16 questions and one removed
            // the next index is 0 to 14. Once the last one is removed, Range(0, 0) returns 0.
            indiceAtual = Random.Range(0, Perg.Count);
            Timer = 30;
            verba = verba + recompensaVerba;

        }
                
                
        else if (indiceAtual >= Perg.Count)
        {
            controlAudio.PlayOneShot(SomAcerto, .7f); 
            verba += recompensaVerba;
            acertos = recompensaVerba + acertos;

        }


        //Acabou Perguntas!
        if (Perg.Count == 0)
        {
            // With no questions left, the round ends on the same screen and button that Errou
            // uses, and the background music stops.
            telaGameOver.gameObject.SetActive(true);
            deNovoBtn.gameObject.SetActive(true);
            controlAudio.PlayOneShot(Acabou);
            Musica.Stop();
            
        }


        // The guard keeps an empty list from being indexed; otherwise the new question's text
        // replaces the answered one.
        if (Perg.Count > 0)
        {
            pergTxt.text = Perg[indiceAtual];
            resp_ATxt.text = Resp_A[indiceAtual];
            resp_BTxt.text = Resp_B[indiceAtual];
            resp_CTxt.text = Resp_C[indiceAtual];
            resp_DTxt.text = Resp_D[indiceAtual];
        }
       
    }


    public void Errou()
    {
        
        // Errou changes no list, index or counter, so the missed question stays current until
        // Restart rebuilds the lists.
        controlAudio.PlayOneShot(SomErro,2.0f);
        // Showing telaGameOver also halts the countdown in Update.
        telaGameOver.gameObject.SetActive(true);
        deNovoBtn.gameObject.SetActive(true);
        controlAudio.PlayOneShot(Acabou);
        Musica.Stop();

    }

    public void Restart()
    {
        // Restarts the background music and cuts any clip still playing on controlAudio.
        Musica.Play();
        controlAudio.Stop();

        Timer = 30;
        // Emptying every list before adding keeps the built-in questions from piling on top of
        // those left from an earlier round.
        if (Perg.Count > 0)
        {
            Perg.Clear();
            Resp_A.Clear();
            Resp_B.Clear();
            Resp_C.Clear();
            Resp_D.Clear();
            respCerta.Clear();
        }
        // Only the round score resets; verba and the stored balance carry over.
        acertos = 0;

        telaGameOver.gameObject.SetActive(false);

        // Each block adds one question: the prompt with a rich-text color tag, options A to D, and
        // the correct option's exact text, which must match one option character for character.
        Perg.Add("De quem é a seguinte frase: <color=#F8F10BFF>É só você não estuprar, não sequestrar, não praticar latrocínio que tu não vai pra lá porra.Acabou, acabou'?  </color>");
        Resp_A.Add("Wesley Safadão");
        Resp_B.Add("Steven Seagal");
        Resp_C.Add("Jair Bolsonaro");
        Resp_D.Add("Alexadre Frota");
        respCerta.Add("Jair Bolsonaro");


        Perg.Add("Em que ano foi fundado o <color=#F8F10BFF> Partido dos Trabalhadores</color>");
        Resp_A.Add("1970");
        Resp_B.Add("1978");
        Resp_C.Add("1980");
        Resp_D.Add("1982");
        respCerta.Add("1980");

        Perg.Add("Qual desse políticos já dividiu uma casa de praia com <color=#F8F10BFF> Lula e FHC </color>");
        Resp_A.Add("Jair Bolsonaro");
        Resp_B.Add("Fernando Collor");
        Resp_C.Add("Leonel Brizola");
        Resp_D.Add("Eduardo Suplicy");
        respCerta.Add("Eduardo Suplicy");


        Perg.Add("Qual desses animais recebeu masi votos em <color=#F8F10BFF> eleições reais no Brasil?</color>");
        Resp_A.Add("Mosquito");
        Resp_B.Add("Macaco Tião");
        Resp_C.Add("Rinoceronte Cacareco");
        Resp_D.Add("Chupa-Cabra");
        respCerta.Add("Macaco Tião");

        Perg.Add("Nesse jogo, o que causa uma <color=#F8F10BFF> CPI? </color>");
        Resp_A.Add("Popularidade baixa");
        Resp_B.Add("Influência menor que zero");
        Resp_C.Add("Ficha Limpa baixa");
        Resp_D.Add("Corrupção");
        respCerta.Add("Ficha Limpa baixa");

        Perg.Add("Quantos Projetos de Lei tem autoria do deputado <color=#F8F10BFF> Jair Bolsonaro? </color>");
        Resp_A.Add("170");
        Resp_B.Add("75");
        Resp_C.Add("642");
        Resp_D.Add("Que seja...");
        respCerta.Add("642");

        Perg.Add("De quem é a frase: <color=#F8F10BFF> 'No meu governo, polícia bate em quem tem que bater'? </color>");
        Resp_A.Add("Lula");
        Resp_B.Add("Fernando Haddad");
        Resp_C.Add("Jair Bolsonaro");
        Resp_D.Add(" eraldo Alckimin");
        respCerta.Add("Lula");

        Perg.Add("De quem é a frase: <color=#F8F10BFF> 'No Brasil, quando um pobre rouba, vai pra cadeia. Quando um rico rouba, vira ministro'? </color>");
        Resp_A.Add("João Dória");
        Resp_B.Add("Lula");
        Resp_C.Add("Eduardo Suplicy");
        Resp_D.Add("Nelson Mandela");
        respCerta.Add("Lula");


        Perg.Add("Qual o código para desbloquear um <color=#F8F10BFF> personagem secreto nesse jogo? </color>");
        Resp_A.Add("DrKing");
        Resp_B.Add("cima, cima, baixo, baixo, esquerda, direita, esquerda, direita, B, A");
        Resp_C.Add("13 e confirma");
        Resp_D.Add("Democrata cristão");
        respCerta.Add("cima, cima, baixo, baixo, esquerda, direita, esquerda, direita, B, A");

        Perg.Add("Qual das seguintes alternativas <color=#F8F10BFF> não é falsa? </color>");
        Resp_A.Add("Alckimin diz: '... quem quizer dar aula, que faça por gosto, e não pelo salário'");
        Resp_B.Add("Lula recebeu rosário do Papa Francisco");
        Resp_C.Add("A CIA QUER ACABAR COM O SAMBA");
        Resp_D.Add("Pablo Vittar foi longe demais");
        respCerta.Add("Pablo Vittar foi longe demais");

        Perg.Add("Nos debates desse jogo, o que faz o ataque <color=#F8F10BFF> FRAUDAR URNAS </color>");
        Resp_A.Add("Tira Apoio da Mídia do oponente");
        Resp_B.Add("Aumenta suas chances de ganhar eleição");
        Resp_C.Add("Tira Popularidade do oponente");
        Resp_D.Add("Aumenta sua Influência");
        respCerta.Add("Tira Popularidade do oponente");

        Perg.Add("Quais dos seguintes nomes recebeu uma <color=#F8F10BFF> carta com fezes? </color>");
        Resp_A.Add("Jair Bolsonaro");
        Resp_B.Add("Lula");
        Resp_C.Add("Dilma Roussef");
        Resp_D.Add("Rodrigo Maia");
        respCerta.Add("Rodrigo Maia");

        Perg.Add("Quais cadidatos receberam um <color=#F8F10BFF> vídeo-resposta de Temer </color>");
        Resp_A.Add("Jair Bolsonaro e Lula");
        Resp_B.Add("Haddad e Ciro Gomes");
        Resp_C.Add("João Amoedo e Eymael");
        Resp_D.Add("Alckimin e Haddad");
        respCerta.Add("Alckimin e Haddad");

        Perg.Add("Qual o nome do <color=#F8F10BFF> seu partido </color>");
        Resp_A.Add("BolsoLula 2018!!!");
        Resp_B.Add("Cirão da Massa");
        Resp_C.Add("MITO MITO MITO");
        // Option D and the correct answer are both read from the stored "NomePartido" string when
        // Restart runs, so this question follows whatever name is saved at that moment.
        Resp_D.Add(PlayerPrefs.GetString("NomePartido"));
        respCerta.Add(PlayerPrefs.GetString("NomePartido"));

        Perg.Add("Quais dos nomes abaixo <color=#F8F10BFF> não é vice-presidenciável </color>");
        Resp_A.Add("Manuela D'Ávila");
        Resp_B.Add("Ana Amélia");
        Resp_C.Add("Eduardo Jorge");
        Resp_D.Add("Fernando Haddad");
        respCerta.Add("Fernando Haddad");

        Perg.Add("Quem são os 4 principais   <color=#F8F10BFF> vice-presidenciáveis dessa eleição? </color>");
        Resp_A.Add("Manuela D'Ávila, Ana Amélia, Levi Fidelix, Eduardo Paes");
        Resp_B.Add("Ana Amélia, General Mourão,Fernando Haddad, Marina Silva");
        Resp_C.Add("Eduardo Jorge, Ana Amélia, Manuela D'Ávila, General Mourão");
        Resp_D.Add("Michel Temer");
        respCerta.Add("Eduardo Jorge, Ana Amélia, Manuela D'Ávila, General Mourão");

        // Each list now holds 16 questions, so the index falls between 0 and 15.
        indiceAtual = Random.Range(0, Perg.Count);



       // header da Primeira perguntinha
        if (Perg.Count > 0)
        {
           
            // Fills the UI with a randomly chosen first question; the guard passes whenever the
            // lists were built above.
            indiceAtual = Random.Range(0, Perg.Count);

            pergTxt.text   = Perg [indiceAtual];
            resp_ATxt.text = Resp_A [indiceAtual];
            resp_BTxt.text = Resp_B [indiceAtual];
            resp_CTxt.text = Resp_C [indiceAtual];
            resp_DTxt.text = Resp_D [indiceAtual];
        }



    }
}
