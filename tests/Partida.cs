using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the scripts keep static state, as in Unity: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as the program starts it: the scenes that the example builds, driven by typed commands.
public abstract class Partida
{
    readonly StringWriter salida = new StringWriter();

    protected Partida()
    {
        Engine.output = salida;
        Programa.RegistrarEscenas();
        Engine.Start("Main Menu");
    }

    // Runs the commands and gives what they printed.
    protected string Jugar(params string[] comandos)
    {
        int desde = salida.GetStringBuilder().Length;
        foreach (var comando in comandos)
        {
            Engine.Command(comando);
        }
        return salida.ToString().Substring(desde);
    }

    protected string Pantalla => salida.ToString().Substring(salida.ToString().LastIndexOf("\n[") + 1);
}
