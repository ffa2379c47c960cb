/*
 * Checks the edge cases behind the jobs: clicks that must open nothing, which answer slot counts
 * as right, how one wrong answer undoes progress, the ending reached with five objects, the R
 * restart, and the controls that do nothing during scene one. Each test plays from the main menu
 * that Partida loads and checks the printed reports and the last screen.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class Reglas : Partida
{
    [Fact]
    public void UnClicSinObjetoAlAlcanceOAntesDeLaEscenaUnoNoAbrePregunta()
    {
        // One second of W already brings the hand within reach of object 1, yet before scene one
        // ends the click must open nothing and the crosshair stays.
        Jugar("click Comenzar", "hold W 1");
        Assert.DoesNotContain("apertura", Jugar("press Mouse0"));
        Assert.Contains("  Mira", Lineas);
        Assert.DoesNotContain("PanelTrivia", Pantalla);
        // Thirty seconds after stepping back, 32 since the level loaded, scene one is open. Its 12
        // clicks close it, and the player, back at z 0, has nothing in reach.
        Jugar("hold S 1", "wait 30");
        Clics(12);
        Assert.DoesNotContain("apertura", Clics(1));
        Assert.DoesNotContain("PanelTrivia", Pantalla);
    }

    [Fact]
    public void LaRespuestaCorrectaNoDependeDeLaPreguntaYLosPerdidosNoBajanDeCero()
    {
        TerminarEscenaUno();
        Jugar("hold W 1");
        var preguntas = new HashSet<string>();
        // Object 1's right slot is 3 whatever question is drawn. The loop keeps answering until
        // two different questions have been seen, at most 40 times.
        for (int i = 0; i < 40 && preguntas.Count < 2; i++)
        {
            preguntas.Add(Pregunta);
            string respuesta = Jugar("press Mouse0", "click Respuesta3", "wait 0.1");
            Assert.Contains("> sound: acierto", respuesta);
            Assert.Contains("> fmod: Perdidos = 0", respuesta);
        }
        Assert.Equal(2, preguntas.Count);
        Assert.Contains("> sound: error", Jugar("press Mouse0", "click Respuesta2"));
    }

    [Fact]
    public void UnaRespuestaIncorrectaDejaTodosLosObjetosSinSuperar()
    {
        TerminarEscenaUno();
        // Superar(2) ends in front of object 3, whose right slot is 2, so answering 1 is wrong.
        Superar(2);
        Assert.Contains("  Objeto2 white", Pantalla);
        Assert.Contains("> fmod: Perdidos = 1", Responder(1));
        Assert.Contains("  Objeto1 black", Pantalla);
        Assert.Contains("  Objeto2 black", Pantalla);
    }

    [Fact]
    public void ConCincoObjetosSuperadosElFinalEsLaEscenaDos()
    {
        TerminarEscenaUno();
        Superar(5);
        // About 46 s have gone by (31 waited, 12 clicks and five rounds of some 3 s), so 170 more
        // pass the 190-second countdown.
        string final = Jugar("wait 170");
        Assert.Contains("> sound: apertura", final);
        Assert.DoesNotContain("final", final);
        Assert.NotNull(GameObject.FindGameObjectWithTag("musica"));
        Assert.Contains("    Dialogo \"Hola nieta!\"", Lineas);
        Clics(7);
        Assert.Contains("    Dialogo \"¿Me concedés esta pieza?\"", Lineas);
        Clics(1);
        Assert.Contains("> scene: Main Menu", Jugar("wait 3.1"));
    }

    [Fact]
    public void LaREnUnaPreguntaOEnUnDialogoEmpiezaElNivelDeNuevo()
    {
        TerminarEscenaUno();
        Jugar("hold W 1", "press Mouse0");
        Assert.Contains("> scene: Juego", Jugar("press R", "wait 0.1"));
        Assert.StartsWith("[Juego] cursor: visible=False, lock=Locked", Pantalla);
        Assert.Contains("  txt_tempo \"190\"", Lineas);
        Assert.DoesNotContain("PanelTrivia", Pantalla);
        Jugar("hold W 1");
        Assert.DoesNotContain("apertura", Jugar("press Mouse0", "wait 28.5"));
        Assert.Contains("> sound: apertura", Jugar("wait 0.5"));
        Assert.Contains("> scene: Juego", Jugar("press R", "wait 0.1"));
        Assert.StartsWith("[Juego] cursor: visible=False, lock=Locked", Pantalla);
        Assert.DoesNotContain("Dialogo", Pantalla);
        Assert.Contains("  txt_tempo \"190\"", Lineas);
    }

    [Fact]
    public void FueraDelJuegoNiElRatonNiLaManoHacenNada()
    {
        Jugar("click Comenzar", "wait 30.1", "mouse 30 15", "hold Mouse1 0.5");
        Assert.Contains("  camera (0.00, 0.50, 0.00) forward (0.00, 0.00, 1.00) fov 60", Lineas);
        Assert.False(GameObject.FindGameObjectWithTag("MainCamera").transform.GetChild(0).GetComponent<CapsuleCollider>().enabled);
    }
}
