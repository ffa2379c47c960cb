// Starts the game in the Unity stand-in of stubs/, doing the engine's part: it builds the two
// scenes in code, with blank placeholders for the art, loads "Main Menu" and reads the typed
// commands of stubs/Engine.cs from standard input.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Programa
{
    static void Main()
    {
        // Scenes must be registered before Engine.Start, because Load looks the name up in the
        // scene dictionary and throws for a name that is not there yet.
        RegistrarEscenas();
        Engine.Start("Main Menu");
        Engine.Run(System.Console.In);
    }

    public static void RegistrarEscenas()
    {
        Engine.RegisterScene("Main Menu", MenuPrincipal);
        Engine.RegisterScene("Juego", Juego);
    }

    static void MenuPrincipal()
    {
        var menu = new GameObject("MaiinController").AddComponent<MaiinController>();
        // Under a canvas the button is listed on the printed screen, and `click Comenzar` finds it
        // by this name among the active objects.
        Hijo(Lienzo("Canvas"), "Comenzar").AddComponent<Button>().onClick = () => menu.comenzar("Juego");
    }

    static void Juego()
    {
        var control = new GameObject("GameController") { tag = "GameController" }.AddComponent<GameController>();
        control.gameObject.AddComponent<AudioSource>();
        // PlayOneShot prints each clip by its name, as "sound: acierto", and that text is what the
        // tests match.
        control.sonidosfx = new[] { "error", "acierto", "apertura", "sfx3", "sfx4", "final" }
            .Select(nombre => new AudioClip { name = nombre }).ToArray();

        control.canvas = Lienzo("Canvas");
        // The order of these canvas children matters. Partida reads the question as child 4
        // (PanelTrivia) and then its child 0 (Pregunta), after Mira, txt_tempo, Btempo and
        // Interactuar at 0 to 3.
        Hijo(control.canvas, "Mira");
        control.txt_tempo = Hijo(control.canvas, "txt_tempo");
        control.txt_tempo.AddComponent<Text>();
        control.Btempo = Hijo(control.canvas, "Btempo");
        Hijo(control.canvas, "Interactuar");
        var panel = Hijo(control.canvas, "PanelTrivia");
        panel.SetActive(false);
        Hijo(panel, "Pregunta").AddComponent<Text>();
        for (int i = 1; i <= 3; i++)
        {
            // Each pass needs its own copy: a C# for loop shares one variable, so capturing i
            // itself would give every button the 4 it holds after the loop.
            int respuesta = i;
            var boton = Hijo(panel, "Respuesta" + i);
            boton.AddComponent<Text>();
            boton.AddComponent<Button>().onClick = () => control.verificarRespuesta(respuesta);
        }

        control.canvasEscenas = Lienzo("CanvasEscenas");
        control.canvasEscenas.SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            Hijo(control.canvasEscenas, "Escena" + i).SetActive(false);
        }
        var dialogo = Hijo(control.canvasEscenas, "PanelDialogo");
        dialogo.SetActive(false);
        Hijo(dialogo, "Dialogo").AddComponent<Text>();

        var jugador = new GameObject("Jugador") { tag = "Player" };
        jugador.AddComponent<Rigidbody>();
        var movimiento = jugador.AddComponent<JugadorController>();
        movimiento.velHorCam = 3;
        movimiento.velVerCam = 2;
        movimiento.velCaminar = 0.05f;
        var camara = Hijo(jugador, "Camara", new Vector3(0, 0.5f, 0));
        camara.tag = "MainCamera";
        camara.AddComponent<Camera>();
        var mano = Hijo(camara, "Mano", new Vector3(0, 0, 0.5f));
        mano.AddComponent<ManoController>();
        // Reach comes from these spheres. One second of `hold W` brings the camera to z 3, as J5
        // checks, so the hand is at z 3.5. That is 0.5 from an object at z 4, within the hand's
        // 0.25 plus the object's default 0.5.
        mano.AddComponent<CapsuleCollider>().radius = 0.25f;

        // In a row 4 ahead of the player, 3 apart: one second of strafing goes from one to the next.
        for (int i = 1; i <= 8; i++)
        {
            var objeto = new GameObject("Objeto" + i) { tag = "objeto" };
            objeto.transform.position = new Vector3(3 * (i - 1), 0.5f, 4);
            var controlador = objeto.AddComponent<ObjetoController>();
            controlador.numeroObjeto = i;
            controlador.facing = true;
            objeto.AddComponent<SpriteRenderer>();
            objeto.AddComponent<Collider>();
        }

        var musica = new GameObject("Musica") { tag = "musica" }.AddComponent<MusicControl>();
        musica.parameterName = "Perdidos";
        musica.initialValue = 0;
    }

    static GameObject Lienzo(string nombre)
    {
        var lienzo = new GameObject(nombre);
        lienzo.AddComponent<Canvas>();
        return lienzo;
    }

    static GameObject Hijo(GameObject padre, string nombre, Vector3 posicion = default)
    {
        var hijo = new GameObject(nombre);
        // With worldPositionStays false the local position is kept, so the next line alone places
        // the child relative to its parent; the default puts it at the parent's origin.
        hijo.transform.SetParent(padre.transform, false);
        hijo.transform.localPosition = posicion;
        return hijo;
    }
}
