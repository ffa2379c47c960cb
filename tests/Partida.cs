using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in and the scripts keep static state, as in Unity: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as the program starts it: the scenes that the example builds, driven by typed commands.
public abstract class Partida
{
    // The right answer slot of objects 1 to 8.
    protected static readonly int[] Correctas = { 3, 3, 2, 2, 2, 1, 1, 3 };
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

    protected string[] Lineas => Pantalla.Split(Environment.NewLine);

    protected static string Pregunta => GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>()
        .canvas.transform.GetChild(4).GetChild(0).GetComponent<Text>().text;

    protected string Clics(int veces) => Jugar(Enumerable.Repeat("press Mouse0", veces).ToArray());

    // Starts the level and clicks through scene one, standing in front of object 1.
    protected void TerminarEscenaUno()
    {
        Jugar("click Comenzar", "wait 31");
        Clics(12);
    }

    // From in front of an object: walks to it, answers its question in that slot and steps back.
    protected string Responder(int respuesta) => Jugar("hold W 1", "press Mouse0", "click Respuesta" + respuesta, "hold S 1");

    // From in front of object 1: answers objects 1 to n rightly, ending in front of object n + 1.
    protected void Superar(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Responder(Correctas[i]);
            Jugar("hold D 1");
        }
    }
}
