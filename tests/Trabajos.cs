/*
 * Plays the game once for each job, from the main menu that Partida's constructor loads, and
 * checks the reports and screens that the engine prints. The tests cover the start button, walking
 * and looking, the objects and their trivia, the music parameter, the countdown with its endings,
 * scene one and the R restart.
 */
using FMODUnity;
using UnityEngine;
using Xunit;

// One test a job of ../shared/JOBS.md.
public class Trabajos : Partida
{
    [Fact]
    public void J1_ElBotonComenzarCargaElNivel()
    {
        Assert.StartsWith("[Main Menu]", Pantalla);
        Assert.Contains("> scene: Juego", Jugar("click Comenzar"));
        Assert.StartsWith("[Juego]", Pantalla);
    }

    [Fact]
    public void J2_ElRatonGiraEInclinaLaCamaraYLasTeclasCaminanHaciaDondeMira()
    {
        // Mouse X 30 turns the view 90 degrees to +x. Then W 1 goes 3 along x, D 1 goes 3 toward
        // -z, S 0.4 goes back 1.2 and A 0.2 goes 0.6 toward +z, leaving x at 1.8 and z at -2.4.
        Jugar("click Comenzar", "mouse 30 0", "hold W 1", "hold D 1", "hold S 0.4", "hold A 0.2");
        Assert.Contains("  camera (1.80, 0.50, -2.40) forward (1.00, 0.00, 0.00) fov 60", Lineas);
        Jugar("mouse 0 15");
        // Mouse Y 15 tilts the view up 30 degrees, and forward (cos 30, sin 30, 0) is (0.87, 0.50,
        // 0).
        Assert.Contains("  camera (1.80, 0.50, -2.40) forward (0.87, 0.50, 0.00) fov 60", Lineas);
        Jugar("hold Mouse1 0.5");
        Assert.Contains("fov 40", Pantalla);
        Jugar("wait 0.1");
        Assert.Contains("fov 60", Pantalla);
    }

    [Fact]
    public void J3_LosObjetosMiranAlJugadorYMuestranSiEstanSuperados()
    {
        Jugar("click Comenzar", "wait 0.1");
        // From the camera at x 0, z 0 to object 2 at x 3, z 4, the direction is (3, 0, 4) divided
        // by its length 5.
        Assert.Contains("  Objeto2 white forward (0.60, 0.00, 0.80)", Lineas);
        TerminarEscenaUno();
        Responder(3);
        Assert.Contains("  Objeto1 white forward (0.00, 0.00, 1.00)", Lineas);
        Assert.Contains("  Objeto2 black forward (0.60, 0.00, 0.80)", Lineas);
    }

    [Fact]
    public void J4_AlcanzarUnObjetoLlenaSuTriviaYCambiaLaMiraPorElAviso()
    {
        TerminarEscenaUno();
        Assert.Contains("> log: 0", Jugar("hold D 1", "hold W 1"));
        Assert.Contains(Pregunta, new[] { "Que souvenir tan feo! ¿Por qué siento que es importante?", "¿Esto hace cuanto lo tengo?" });
        Assert.Contains("  Interactuar", Lineas);
        Assert.DoesNotContain("  Mira", Lineas);
        Jugar("hold S 1");
        Assert.Contains("  Mira", Lineas);
        Assert.DoesNotContain("  Interactuar", Lineas);
    }

    [Fact]
    public void J5_UnClicConUnObjetoAlAlcanceAbreSuPregunta()
    {
        TerminarEscenaUno();
        Jugar("hold W 1");
        Assert.Contains("> sound: apertura", Jugar("press Mouse0"));
        Assert.StartsWith("[Juego] cursor: visible=True, lock=None", Pantalla);
        Assert.Contains("    Pregunta \"" + Pregunta + "\"", Lineas);
        Jugar("hold W 1");
        // An open question stops walking: a second `hold W 1` leaves the camera at z 3, where the
        // first one left it.
        Assert.Contains("  camera (0.00, 0.50, 3.00) forward (0.00, 0.00, 1.00) fov 60", Lineas);
    }

    [Fact]
    public void J6_LaRespuestaCorrectaSuperaElObjetoYLaIncorrectaLoPierde()
    {
        TerminarEscenaUno();
        string mal = Responder(1);
        Assert.Contains("> sound: error", mal);
        Assert.Contains("> fmod: Perdidos = 1", mal);
        string bien = Responder(3);
        Assert.Contains("> sound: acierto", bien);
        Assert.Contains("> fmod: Perdidos = 0", bien);
        Assert.Contains("> log: 1", bien);
        Assert.StartsWith("[Juego] cursor: visible=False, lock=Locked", Pantalla);
    }

    [Fact]
    public void J7_LaMusicaEmpiezaEnSuValorInicial()
    {
        Assert.Contains("> fmod: Perdidos = 0", Jugar("click Comenzar", "wait 0.1"));
        RuntimeManager.StudioSystem.getParameterByName("Perdidos", out float valor);
        Assert.Equal(0, valor);
    }

    [Fact]
    public void J8_LaCuentaRegresivaBajaDe190YAlTerminarAbreUnFinal()
    {
        Jugar("click Comenzar", "wait 0.1");
        Assert.Contains("  txt_tempo \"190\"", Lineas);
        // Btempo's width is the share of the 190 seconds that is left; after 10 s, 180 / 190 ≈
        // 0.947 shows as 0.95.
        Assert.Contains("  Btempo width 1.00", Lineas);
        Jugar("wait 10");
        Assert.Contains("  txt_tempo \"180\"", Lineas);
        Assert.Contains("  Btempo width 0.95", Lineas);
        Jugar("wait 20");
        Clics(12);
        // About 189.3 s have gone by (0.1, 10, 20, 12 click frames and 159), so 1.1 s more end the
        // countdown.
        Jugar("wait 159");
        Assert.Contains("  txt_tempo \"1\"", Lineas);
        Assert.Contains("> sound: apertura", Jugar("wait 1.1"));
        Assert.Contains("  Btempo width 0.00", Lineas);
        Assert.Contains("    Dialogo \"Hola nieta!\"", Lineas);
    }

    [Fact]
    public void J9_LaEscenaUnoAbreALos30SegundosYAvanzaConCadaClic()
    {
        Jugar("click Comenzar");
        // Scene one opens 30 s after the level loads: it is not open at 29.9 s but is at 30.1 s.
        Assert.DoesNotContain("apertura", Jugar("wait 29.9"));
        Assert.Contains("> sound: apertura", Jugar("wait 0.2"));
        Assert.Contains("    Dialogo \"El postit dice que no tenga miedo. ¿De qué no tengo que tener miedo?\"", Lineas);
        Clics(1);
        Assert.Contains("    Dialogo \"Hola Mario.\"", Lineas);
        // Scene one takes 12 clicks in all, this one and the 11 after it.
        Clics(11);
        Jugar("wait 0.1");
        Assert.StartsWith("[Juego] cursor: visible=False, lock=Locked", Pantalla);
        Assert.DoesNotContain("Dialogo", Pantalla);
        Assert.Contains("> sound: apertura", Jugar("hold W 1", "press Mouse0"));
    }

    [Fact]
    public void J10_ConSeisObjetosSuperadosElFinalEsLaEscenaTres()
    {
        TerminarEscenaUno();
        Superar(6);
        // The player stands at an object when the countdown ends: the clicks still move the ending on.
        string final = Jugar("hold W 1", "wait 170");
        Assert.Contains("> sound: apertura", final);
        Assert.Contains("> sound: final", final);
        Assert.Null(GameObject.FindGameObjectWithTag("musica"));
        Assert.Contains("    Dialogo \"¡Llegué! ¿Cómo estás?\"", Lineas);
        Clics(5);
        Assert.Contains("    Dialogo \"Y yo a vos, Laura.\"", Lineas);
        Clics(1);
        // The main menu comes back 3 s after the last click: it has not returned by 2.9 s but has
        // by 3.1 s.
        Assert.DoesNotContain("Main Menu", Jugar("wait 2.9"));
        Assert.Contains("> scene: Main Menu", Jugar("wait 0.2"));
    }

    [Fact]
    public void J11_LaRReiniciaElNivel()
    {
        Jugar("click Comenzar", "wait 10");
        Assert.Contains("> scene: Juego", Jugar("press R"));
        Jugar("wait 0.1");
        Assert.Contains("  txt_tempo \"190\"", Lineas);
    }
}
