using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: loads the saved data, builds Principal and runs the typed commands, one a line,
/// until quit, Application.Quit or the end of input, then saves.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string arquivo = Environment.GetEnvironmentVariable("PLAYER_SAVE") ?? "save.json";
        PlayerPrefs.FilePath = Path.GetFullPath(arquivo);
        Debug.LogPath = Path.Combine(Path.GetDirectoryName(PlayerPrefs.FilePath), "Player.log");
        File.Delete(Debug.LogPath);
        PlayerPrefs.Load();
        Cenas.Registra();
        Host.LoadScene(0);
        Host.Step();
        Console.WriteLine("Cena Principal. Comandos: click, type, tap, touch, wait, show, scene, quit.");
        string linha;
        while (!Host.QuitRequested && (linha = Console.ReadLine()) != null && linha.Trim() != "quit")
            Console.Write(Comandos.Executa(linha));
        foreach (GameObject o in Host.Objects.ToList())
            foreach (Component c in o.Components) Host.Send(c, "OnApplicationQuit");
        PlayerPrefs.Save();
    }
}

/// <summary>The player's commands, as the user types them.</summary>
public static class Comandos
{
    public static string Executa(string linha)
    {
        string[] p = linha.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0) return "";
        try
        {
            switch (p[0])
            {
                case "click" when p.Length == 3: return Click(p[1], p[2]);
                case "type" when p.Length >= 2:
                    Text texto = Host.Find(p[1])?.GetComponent<Text>();
                    if (texto == null) return "Nenhum texto chamado " + p[1] + "\n";
                    texto.text = string.Join(" ", p.Skip(2));
                    Host.Step();
                    return "";
                case "tap":
                    Input.FeedMouseDown(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
                    Host.Step();
                    return "";
                case "touch" when p.Length == 4 && Enum.TryParse(p[3], true, out TouchPhase fase):
                    Input.FeedTouch(new Vector2(Numero(p[1]), Numero(p[2])), fase);
                    Host.Step();
                    return "";
                case "wait" when p.Length == 2:
                    Host.Run(Numero(p[1]));
                    return "";
                case "show": return Show(p.Length > 1 ? p[1] : "");
                case "scene" when p.Length == 2:
                    Host.LoadScene(Host.IndiceDe(p[1]));
                    Host.Step();
                    return "Cena " + p[1] + "\n";
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException)
        {
            return e.Message + "\n";
        }
        return "Comando desconhecido: " + linha.Trim() + "\n";
    }

    static float Numero(string texto) => float.Parse(texto, System.Globalization.CultureInfo.InvariantCulture);

    static string Click(string objeto, string metodo)
    {
        GameObject o = Host.Find(objeto);
        if (o == null) return "Nenhum objeto chamado " + objeto + "\n";
        foreach (Component c in o.Components)
        {
            MethodInfo m = c.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
            if (m == null || !(c is MonoBehaviour)) continue;
            m.Invoke(c, null);
            // The canvas buttons' second listener in the scene.
            if (c is FadeCanvas && metodo.StartsWith("FadeInCanvas")) Host.Find("AdManager").GetComponent<AdManager>().AdEntreCanvas();
            Host.Step();
            return "";
        }
        return objeto + " não tem o método " + metodo + "\n";
    }

    /// <summary>One line per active object whose name holds the filter, with what it shows.</summary>
    public static string Show(string filtro)
    {
        var saida = new System.Text.StringBuilder();
        foreach (GameObject o in Host.Objects.Where(o => o.activeSelf && o.name.Contains(filtro)))
        {
            var estado = new List<string>();
            foreach (Component c in o.Components)
            {
                switch (c)
                {
                    case Text t: estado.Add("\"" + t.text + "\""); break;
                    case Image i: estado.Add(i.enabled ? "sprite=" + i.sprite?.name : "imagem oculta"); break;
                    case Button b: estado.Add(b.interactable ? "botão ativo" : "botão inativo"); break;
                    case Slider s: estado.Add("barra=" + s.value.ToString("0.##") + "/" + s.maxValue); break;
                    case AudioSource a:
                        if (a.isPlaying) estado.Add("tocando " + a.clip.name);
                        if (a.LastOneShot != null) estado.Add("tocou " + a.LastOneShot.name);
                        break;
                    case CanvasGroup g: estado.Add("alpha=" + g.alpha.ToString("0.##")); break;
                    case Canvas v: estado.Add(v.enabled ? "canvas ligado" : "canvas desligado"); break;
                    case Animator n when n.LastTrigger != null: estado.Add("animação " + n.LastTrigger); break;
                    case Animation n when n.isPlaying: estado.Add("animação tocando"); break;
                    case Rigidbody2D r: estado.Add("pos=" + (Vector2)o.transform.position); break;
                }
            }
            saida.Append(o.name + (estado.Count > 0 ? ": " + string.Join(", ", estado) : "") + "\n");
        }
        return saida.ToString();
    }
}
