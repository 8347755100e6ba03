using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the five scenes in build order from the real classes of src/, setting their fields as
/// the Unity inspector would: shared references point at one object, every other field gets its
/// own blank object named "Owner.field".
/// </summary>
public static class Cenas
{
    public static readonly string[] Candidatos = { "Lula", "Ciro", "Bolso", "Dilma", "Suplicy", "Eneas", "Dodorio", "Haddard", "Cunha", "Daci" };

    /// <summary>Fields of panels that the code only switches on: they start inactive.</summary>
    static readonly HashSet<string> Paineis = new HashSet<string> {
        "canvas_alimentos", "painelPersonagens", "painelPartido", "msgBlockVerba", "msgBlockDebates", "msgBlockItens",
        "msgMiniGames", "msgInflu", "msgColocaPartido", "msgSelecione", "msgFicha", "msgPop", "avisaBatalha",
        "alertaPop", "alertaFicha", "alertaInflu", "bg_msg", "msg", "msgTutorial", "msgNinguemNaScene", "feliz",
        "jornalEleicoes", "aumentePop", "jornalImpeachment", "secredoLiberado", "Itensdecoracao", "painelItem",
        "palhaco", "boca", "bunny", "coroa", "vaquinha", "abu", "gameOvertext", "telaGameOver", "deNovoBtn", "Menu" };

    public static void Registra()
    {
        Host.Scenes.Clear();
        Host.Scenes.Add(("Principal", Principal));
        Host.Scenes.Add(("EscolhaMiniGames", () => new GameObject("VaiPraScene").AddComponent<VaiPraScene>()));
        Host.Scenes.Add(("VoaDaciolo", Voltando(VoaDaciolo)));
        Host.Scenes.Add(("Doodle", Voltando(Doodle)));
        Host.Scenes.Add(("Quiz", Voltando(() => Liga(new GameObject("QuizManager").AddComponent<QuizManager>()))));
    }

    /// <summary>A minigame scene with its button back to the menu (VaiPraScene.SceneMiniGames).</summary>
    static Action Voltando(Action cena) => () => { cena(); new GameObject("VaiPraScene").AddComponent<VaiPraScene>(); };

    static void Principal()
    {
        var comuns = new Dictionary<string, GameObject>();
        GameObject Novo(string nome) => comuns[nome] = new GameObject(nome);

        GameObject partidoManager = Novo("PartidoManager");
        partidoManager.AddComponent<Partido>();
        partidoManager.AddComponent<NaScene>();
        comuns["partido"] = partidoManager;

        var candidatos = new Dictionary<string, GameObject>();
        foreach (string nome in Candidatos)
        {
            GameObject c = new GameObject(nome);
            c.SetActive(false);
            c.AddComponent<Cargos>();
            c.AddComponent<Popularidade>();
            c.AddComponent<Influencia>();
            c.AddComponent<FichaLimpa>();
            candidatos[nome] = candidatos[nome + "Scene"] = c;
        }
        candidatos["Bolsonaro"] = candidatos["Bolso"];

        Novo("InteraPop").AddComponent<InteraPop>();
        Novo("InteraFicha").AddComponent<InteraFicha>();
        Novo("InteraInflu").AddComponent<InteraInflu>();

        GameObject gameManager = Novo("GameManager");
        gameManager.AddComponent<GameManager>();
        gameManager.AddComponent<Alertas>();
        gameManager.AddComponent<EfeitosSonoros>();
        Novo("politico").AddComponent<Verba>();
        virtualPet pet = Novo("pet").AddComponent<virtualPet>();
        pet.nomePet = "Zé";
        pet.velo_perdaVida = pet.velo_perdaEnergia = pet.velo_perdaFome = 1;
        Novo("SelecaoPersonagens").AddComponent<SelecaoPersonagens>();
        foreach (string item in new[] { "Palhaco", "Boca", "Bunny", "Coroa", "Vaquinha", "Abu" })
        {
            GameObject o = Novo("item" + item);
            o.AddComponent<DesblockItens>().nome = item;
            o.GetComponent<DesblockItens>().item = o.AddComponent<Button>();
            o.GetComponent<Button>().interactable = false;
        }
        foreach (string bloco in new[] { "blockVerba", "blockDebates", "blockItens" }) Novo(bloco);

        foreach (var par in comuns) candidatos[par.Key] = par.Value;
        foreach (string nome in Candidatos)
            foreach (Component c in candidatos[nome].Components) Liga(c, candidatos);
        foreach (string nome in new[] { "PartidoManager", "InteraPop", "InteraFicha", "InteraInflu", "GameManager" })
            foreach (Component c in comuns[nome].Components) Liga(c, candidatos);
        Liga(pet, comuns);

        new GameObject("ConvocaEleicoes").AddComponent<ConvocaEleicoes>();
        new GameObject("Impeachment").AddComponent<Impeachment>();
        new GameObject("InfoPolitico").AddComponent<InfoPolitico>();
        new GameObject("SobreInsigneas").AddComponent<SobreInsigneas>();
        new GameObject("StatusBatalha").AddComponent<StatusBatalha>();
        new GameObject("AdManager").AddComponent<AdManager>();
        new GameObject("BlockMenus").AddComponent<BlockMenus>();
        new GameObject("AbreFecha").AddComponent<AbreFecha>();
        FadeCanvas fade = new GameObject("FadeCanvas").AddComponent<FadeCanvas>();
        new GameObject("Fade").AddComponent<Fade>().gameObject.AddComponent<CanvasGroup>();
        new GameObject("FadeInFadeOut").AddComponent<FadeInFadeOut>();
        GameObject playPause = new GameObject("PlayPause");
        playPause.AddComponent<AudioSource>().clip = new AudioClip("PlayPause.clip", 2);
        playPause.AddComponent<PlayPause>();
        new GameObject("UrnaSecreta").AddComponent<UrnaSecreta>();
        new GameObject("Konami").AddComponent<Konami>();
        new GameObject("DesbloqueioPersonagens").AddComponent<DesbloqueioPersonagens>();
        new GameObject("NomePartido").AddComponent<NomePartido>();
        new GameObject("SalvaQuadroFrase").AddComponent<SalvaQuadroFrase>();
        new GameObject("Hiperlink").AddComponent<Hiperlink>();
        new GameObject("BlockCanvas").AddComponent<BlockCanvas>();
        new GameObject("DesativaSprites").AddComponent<DesativaSprites>();
        new GameObject("InteraçãoPopularidade").AddComponent<InteraçãoPopularidade>();
        foreach (string nome in new[] { "Daci", "Bolso" })
            new GameObject("DesblockDebate" + nome).AddComponent<DesblockDebate>().nome = nome;
        Alimento("Coxinha", 10, 30, 5, 20);
        Alimento("Pocao", 50, 0, 50, 60);
        Decoracao("Quadro", 30);
        Decoracao("Tapete", 80);

        foreach (GameObject o in Host.Objects.SkipWhile(o => o != comuns["blockItens"]).Skip(1).ToList())
            foreach (Component c in o.Components) Liga(c, comuns);

        // Inspector settings of the scene: the incoming canvases start hidden, the theme plays.
        for (int i = 0; i < fade.CanvasIn.Length; i++)
        {
            fade.CanvasIn[i].alpha = 0;
            fade.AbreCanvas[i].enabled = false;
        }
        playPause.GetComponent<PlayPause>().musicaTema.Play();
    }

    static void Alimento(string nome, float energia, float fome, float vida, int preco)
    {
        AlimentosPocoes a = new GameObject("Alimento" + nome).AddComponent<AlimentosPocoes>();
        (a.nome, a.energia, a.fome, a.vida, a.preco) = (nome, energia, fome, vida, preco);
    }

    static void Decoracao(string nome, int preco)
    {
        CompraItens c = new GameObject("Compra" + nome).AddComponent<CompraItens>();
        (c.nome, c.preco) = (nome, preco);
    }

    static void VoaDaciolo()
    {
        new GameObject("Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        Liga(new GameObject("GameControl").AddComponent<GameControl>());
        GameObject bird = new GameObject("Bird");
        bird.transform.position = new Vector3(-1, 0, 0);
        bird.AddComponent<Rigidbody2D>();
        bird.AddComponent<Animator>();
        bird.AddComponent<BoxCollider2D>().size = new Vector2(0.4f, 0.4f);
        bird.AddComponent<Bird>().upForce = 150;
        for (int i = 0; i < 2; i++)
        {
            GameObject chao = Rolante("Ground" + (i + 1), 20 * i, -4);
            chao.AddComponent<BoxCollider2D>().size = new Vector2(20, 1);
            chao.AddComponent<RepeatingBackground>();
        }
        for (int i = 0; i < 20; i++)
        {
            GameObject coluna = Rolante("Column" + (i + 1), 3 + 5 * i, 0);
            foreach (float y in new[] { 4f, -4f })
            {
                BoxCollider2D solido = coluna.AddComponent<BoxCollider2D>();
                (solido.size, solido.offset) = (new Vector2(1, 5), new Vector2(0, y));
            }
            BoxCollider2D vao = coluna.AddComponent<BoxCollider2D>();
            (vao.size, vao.isTrigger) = (new Vector2(0.2f, 3), true);
            coluna.AddComponent<Column>();
        }
    }

    static GameObject Rolante(string nome, float x, float y)
    {
        GameObject o = new GameObject(nome);
        o.transform.position = new Vector3(x, y, 0);
        o.AddComponent<Rigidbody2D>().isKinematic = true;
        o.AddComponent<ScrollingObject>();
        return o;
    }

    static void Doodle()
    {
        new GameObject("Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        GameObject doodle = new GameObject("Doodle") { layer = 8 };
        doodle.AddComponent<BoxCollider2D>();
        doodle.AddComponent<Rigidbody2D>().isKinematic = true;
        doodle.AddComponent<Drag>().layer = 1 << 8;
    }

    /// <summary>
    /// Sets the component's inspector fields (public or [SerializeField]) that are still empty:
    /// shared objects by field name, else a blank object, sprite, clip or list of their own.
    /// </summary>
    public static void Liga(Component c, Dictionary<string, GameObject> compartilhados = null)
    {
        if (!(c is MonoBehaviour)) return;
        for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                if (f.GetValue(c) is object atual && !(atual is UnityEngine.Object o && o == null)) continue;
                string nome = c.gameObject.name + "." + f.Name;
                if (f.FieldType == typeof(GameObject) && compartilhados != null && compartilhados.TryGetValue(f.Name, out GameObject g))
                    f.SetValue(c, g);
                else if (f.FieldType.IsArray && Preenchivel(f.FieldType.GetElementType()))
                {
                    Array a = Array.CreateInstance(f.FieldType.GetElementType(), 6);
                    for (int i = 0; i < a.Length; i++) a.SetValue(Blank(a.GetType().GetElementType(), nome + "[" + i + "]", f.Name), i);
                    f.SetValue(c, a);
                }
                else if (f.FieldType == typeof(List<string>))
                    f.SetValue(c, new List<string>());
                else if (Blank(f.FieldType, nome, f.Name) is object novo)
                    f.SetValue(c, novo);
            }
    }

    static bool Preenchivel(Type tipo) =>
        tipo == typeof(Sprite) || tipo == typeof(AudioClip) || tipo == typeof(GameObject) || typeof(Component).IsAssignableFrom(tipo);

    static object Blank(Type tipo, string nome, string campo)
    {
        if (!Preenchivel(tipo)) return null;
        if (tipo == typeof(Sprite)) return new Sprite(nome);
        if (tipo == typeof(AudioClip)) return new AudioClip(nome, Musica(campo));
        GameObject o = new GameObject(nome);
        if (Paineis.Contains(campo)) o.SetActive(false);
        if (tipo == typeof(GameObject)) return o;
        Component c = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tipo).Invoke(o, null);
        if (c is AudioSource som) som.clip = new AudioClip(nome + ".clip", Musica(campo));
        return c;
    }

    /// <summary>Blank clips last 2 seconds; music lasts as long as a song.</summary>
    static float Musica(string campo) => campo.StartsWith("musica", StringComparison.OrdinalIgnoreCase) ? 180 : 2;
}
