using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty save, builds its scene with the player's own scene code and acts
/// through the player's commands.
/// </summary>
public abstract class Cena : IDisposable
{
    protected readonly StringWriter Tela = new StringWriter();

    protected Cena()
    {
        Host.Reset();
        UnityEngine.Random.InitState(7);
        Cenas.Registra();
        Host.Output = Tela;
    }

    protected void Carrega(string cena = "Principal") => Host.LoadScene(Host.IndiceDe(cena));

    /// <summary>Runs the player's commands, one a line, and returns what they print.</summary>
    protected string Faz(params string[] comandos) => string.Concat(comandos.Select(Comandos.Executa));

    protected static GameObject Obj(string nome) => Host.Find(nome);
    protected static T Comp<T>(string nome) where T : class => Host.Find(nome).GetComponent<T>();
    protected static string Texto(string nome) => Comp<Text>(nome).text;
    protected static bool Ativo(string nome) => Host.Find(nome).activeSelf;

    public void Dispose() => Assert.Empty(Host.Errors);
}
