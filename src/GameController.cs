/*
 * Runs one play session as a state machine on the static estadodejuego, which Update reads every
 * frame after handling the reload key, the timer and HUD, and the trivia click. Thirty seconds
 * after Start a coroutine opens the first dialogue scene, and clicking through it sets
 * romperobjetos, which lets objects in reach open trivia questions. Trivia fills the question
 * panel for an object and records which object asked. verificarRespuesta then checks the chosen
 * option against that object: it either marks the object passed or clears every object through
 * perderTrivia, and it feeds the miss count to the music. When the 190-second countdown drops
 * below zero, the number of right answers picks one of two closing scenes, and each ends in the
 * main menu scene three seconds after its last step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Expects an AudioSource on the same object and a scene object tagged musica that carries
/// MusicControl. It also relies on canvas children laid out by index: canvas child 4 is the
/// question panel, canvas children 0 and 3 swap with interaction, and the first child of
/// canvasEscenas child 4 holds the dialogue Text.
/// </summary>
public class GameController : MonoBehaviour
{

    /// <summary>
    /// Idle has no behaviour in Update and Finalizado loads the menu scene. Escena1 returns to Play
    /// once its dialogue is done, while Escena2 and Escena3 end the session.
    /// </summary>
    public enum GameState
    {
        Idle,
        Play,
        Finalizado,
        Trivia,
        Escena1,
        Escena2,
        Escena3
    }

    /// <summary>
    /// Static so other scripts can read or set the state without a reference. Static fields outlive
    /// a scene reload, which is why Start writes it again.
    /// </summary>
    static public GameState estadodejuego;
    /// <summary>
    /// Seconds left in the play phase. It only drops while the state is Play, so dialogue scenes
    /// and open questions pause it.
    /// </summary>
    private float cuentaregresiva;
    /// <summary>
    /// Object number from the latest Trivia call. verificarRespuesta picks the correct option from
    /// it, and any value other than 1 to 8 makes an answer do nothing.
    /// </summary>
    private int numobjeto;
    /// <summary>
    /// True while an object is in reach, as reported through SetInteractuarActivo. It gates the
    /// trivia click and decides which of two HUD children is shown.
    /// </summary>
    private bool interactuarActivo;
    private bool TriviaActiva;
    private bool empezartrivia;
    private bool empezarajugar;
    /// <summary>
    /// Stays false until the last step of the first scene, so before then objects cannot be put in
    /// reach or opened.
    /// </summary>
    public static bool romperobjetos;
    /// <summary>
    /// Selects which of two wordings, 0 or 1, Trivia shows. Random.Range with int bounds excludes
    /// the upper bound, so 2 never comes up.
    /// </summary>
    private int numpregunta;
    /// <summary>
    /// Index of the dialogue line shown in the current scene. Each mouse click adds one.
    /// </summary>
    private int contadorDialogo;
    /// <summary>
    /// Net misses: each wrong answer adds one, and each right answer removes one down to zero. The
    /// value goes to the music after every change. Example: two wrong answers, then one right,
    /// gives 1.
    /// </summary>
    private int obsperdidos;
    /// <summary>
    /// Count of right answers. It is never lowered, not even when perderTrivia clears the objects.
    /// A count of 6 or more at time-out picks Escena3.
    /// </summary>
    private int objetosSuperados;
    private bool reproaudio;
    private AudioSource sonido;
    /// <summary>
    /// Object whose question is open. Trivia sets it and a right answer marks it passed, so it must
    /// carry ObjetoController.
    /// </summary>
    private GameObject objetotrivia;
    private GameObject musica;
    /// <summary>
    /// Indices used here are 0 for a wrong answer, 1 for a right one, 2 when a question or scene
    /// opens, and 5 when the Escena3 dialogue starts. The array therefore needs at least six clips
    /// once that scene is reached.
    /// </summary>
    public AudioClip[] sonidosfx;

    public GameObject canvas;
    public GameObject canvasEscenas;
    public GameObject txt_tempo;
    public GameObject Btempo;

    /// <summary>
    /// Question panel. Child 0 holds the question text and children 1 to 3 the option texts, and
    /// each needs a Text component.
    /// </summary>
    private GameObject Panel_inventario;
    


    /// <summary>
    /// Awake runs before any Start, so the panel, audio source and music object are already found
    /// when the first Update uses them.
    /// </summary>
    private void Awake()
    {
        Panel_inventario = canvas.transform.GetChild(4).gameObject;
        sonido = GetComponent<AudioSource>();
        // FindGameObjectWithTag only finds active objects, so the music object must be active when
        // the scene loads. The reference kept here is the one Escena3 later deactivates.
        musica = GameObject.FindGameObjectWithTag("musica");
    }

    private void Start()
    {

        // Start resets every flag and counter, because the R key reloads the scene and the static
        // fields would otherwise carry the last session's values.
        estadodejuego = GameState.Play;
        reproaudio = false;
        obsperdidos = 0;
        romperobjetos = false;
        // Keep this value and the 190 used for the time bar in step, or the bar will not start
        // full or reach zero with the timer.
        cuentaregresiva = 190;
        contadorDialogo = 0;
        interactuarActivo = false;
        TriviaActiva = false;
        empezartrivia = false;
        numpregunta = Random.Range(0, 2);
        objetosSuperados = 0;

        // The coroutine counts scaled time from here whatever the state is. The first scene
        // therefore opens 30 seconds in, when the countdown reads about 160.
        StartCoroutine(PasearporNivel());

    }

    private void Update()
    {
        // Order matters here. ActivarTrivia runs before the switch, so a click that sets Trivia
        // already has the cursor unlocked in the same frame. Interfaz also clears the dialogue
        // counter only while in Play.
        Controles();
        Interfaz();
        ActivarTrivia();



        switch (estadodejuego)
        {
            case GameState.Idle:

              
                break;

            case GameState.Play:

                // Play hides and locks the cursor and closes the question panel on every frame.
                // This is how the panel disappears after verificarRespuesta sets Play again.
                Cursor.visible = false;
                Cursor.lockState = CursorLockMode.Locked;
                
                Panel_inventario.SetActive(false);
                break;

            case GameState.Trivia:
                Cursor.visible = true;
                Cursor.lockState = CursorLockMode.None;


             

                
                break;

            case GameState.Escena1:

                // The scene cases set objects active on every frame, and repeating SetActive(true)
                // has no further effect. Child 0 belongs to this scene, and child 4, the dialogue
                // box, is shared by all three.
                canvasEscenas.SetActive(true);
                canvasEscenas.transform.GetChild(0).gameObject.SetActive(true);
                canvasEscenas.transform.GetChild(4).gameObject.SetActive(true);
                Cursor.visible = true;
                Cursor.lockState = CursorLockMode.None;
                if (Input.GetMouseButtonDown(0))
                {
                    contadorDialogo++;
                }
                dialogo(contadorDialogo, 0);
                
                break;

            // Reached only when time runs out with fewer than six right answers. It uses
            // canvasEscenas child 1 and dialogue set 1.
            case GameState.Escena2:
                canvasEscenas.SetActive(true);
                canvasEscenas.transform.GetChild(1).gameObject.SetActive(true);
                canvasEscenas.transform.GetChild(4).gameObject.SetActive(true);
                Cursor.visible = true;
                Cursor.lockState = CursorLockMode.None;
                if (Input.GetMouseButtonDown(0))
                {
                    contadorDialogo++;
                }
                
                dialogo(contadorDialogo, 1);
                
                break;
            // Reached only when time runs out with six or more right answers. It uses
            // canvasEscenas child 3 and dialogue set 2.
            case GameState.Escena3:
                canvasEscenas.SetActive(true);
                canvasEscenas.transform.GetChild(3).gameObject.SetActive(true);
                canvasEscenas.transform.GetChild(4).gameObject.SetActive(true);
                Cursor.visible = true;
                Cursor.lockState = CursorLockMode.None;
                if (Input.GetMouseButtonDown(0))
                {
                    contadorDialogo++;
                }
                
                dialogo(contadorDialogo, 2);
                
                break;

            case GameState.Finalizado:
                // Reached only through fin, three seconds after a closing scene's last step.
                SceneManager.LoadScene("Main Menu");
                break;
        }

    }

    /// <summary>
    /// R reloads the play scene from any state, including mid-question or mid-dialogue. Start then
    /// resets the statics.
    /// </summary>
    private void Controles()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            SceneManager.LoadScene("Juego");
        }
    }

    /// <summary>
    /// Only in Play does this tick the timer and refresh the time text and bar. The HUD swap at the
    /// end runs in every state.
    /// </summary>
    private void Interfaz()
    {
        if (estadodejuego == GameState.Play)
        {
            // The counter and the cue flag are cleared while playing, so the next scene always
            // opens on its first line, with its cue.
            contadorDialogo = 0;
            reproaudio = false;

            // Subtracting only while positive and testing for strictly below zero means the state
            // changes on the frame the subtraction overshoots. Example: 0.01 seconds left and a
            // 0.016-second frame give -0.006, which triggers an ending.
            if (cuentaregresiva > 0)
            {
                cuentaregresiva -= Time.deltaTime;
            }

            if (cuentaregresiva < 0)
            {
                // This counts right answers, not objects still marked passed. Four right, then one
                // miss that clears all objects, then two right still gives 6 and picks Escena3.
                if (objetosSuperados >= 6)
                {
                    estadodejuego = GameState.Escena3;
                }
                else
                {
                    estadodejuego = GameState.Escena2;
                }
             

            }
            // The f0 format rounds to whole seconds, so 159.6 shows as 160.
            txt_tempo.GetComponent<Text>().text = cuentaregresiva.ToString("f0");
            // The bar width is the remaining seconds divided by 190, so it is full (1) at the start.
            Btempo.transform.localScale = new Vector3(cuentaregresiva / 190, 1, 1);

        }


        // The two children trade places with interactuarActivo on every frame, in any state.
        if (interactuarActivo)
        {
            canvas.transform.GetChild(0).gameObject.SetActive(false);
            canvas.transform.GetChild(3).gameObject.SetActive(true);
        }
        else
        {
            canvas.transform.GetChild(0).gameObject.SetActive(true);
            canvas.transform.GetChild(3).gameObject.SetActive(false);
        }


    }

    private void ActivarTrivia()
    {
        // The click opens trivia only in Play, after scene one has enabled romperobjetos and while
        // an object is in reach. The question variant is drawn again each time.
        if (Input.GetMouseButtonDown(0) && interactuarActivo && romperobjetos && estadodejuego == GameState.Play)
        {
            sonido.PlayOneShot(sonidosfx[2]);
            // Trivia reads numpregunta when it runs, so the wording shown depends on whether the
            // panel was filled before or after this draw.
            numpregunta = Random.Range(0, 2);
            Panel_inventario.SetActive(true);
            estadodejuego = GameState.Trivia;
        }
    }

    /// <summary>
    /// Ignored until romperobjetos is set. Until then interactuarActivo keeps its Start value of
    /// false, through the first 30 seconds and the first scene.
    /// </summary>
    public void SetInteractuarActivo(bool inte)
    {
        if (romperobjetos)
        {
            interactuarActivo = inte;
        }
        
    }

    public void SetEmpezarTrivia(bool trivia)
    {
        empezartrivia = trivia;
    }

    /// <summary>
    /// Grades the option number respu against the object set by the last Trivia call. The correct
    /// option depends only on the object, not on numpregunta: 3 for objects 1, 2 and 8, 2 for
    /// objects 3, 4 and 5, and 1 for objects 6 and 7. A right answer plays clip 1, marks the object
    /// passed, adds to objetosSuperados and lowers obsperdidos by one, but not below zero. A wrong
    /// one calls perderTrivia. Both paths return to Play, but an object number outside 1 to 8
    /// leaves the state at Trivia.
    /// </summary>
    public void verificarRespuesta(int respu)
    {

        switch (numobjeto)
        {
            case 1:

                if (respu == 3)
                {
                    sonido.PlayOneShot(sonidosfx[1]);
                    estadodejuego = GameState.Play;
                    objetotrivia.GetComponent<ObjetoController>().setSuperado(true);
                    objetosSuperados++;

                    if (obsperdidos > 0)
                    {
                        obsperdidos--;
                    }

                    // The music parameter is sent after every right answer, even when obsperdidos
                    // was already zero and has not changed.
                    musica.GetComponent<MusicControl>().SetParameterValue(obsperdidos);

                }
                else
                {
                    estadodejuego = GameState.Play;
                    perderTrivia();
                }
                break;

            case 2:
                if (respu == 3)
                {
                    sonido.PlayOneShot(sonidosfx[1]);
                    estadodejuego = GameState.Play;
                    objetotrivia.GetComponent<ObjetoController>().setSuperado(true);
                    objetosSuperados++;
                    if (obsperdidos > 0)
                    {
                        obsperdidos--;
                    }

                    musica.GetComponent<MusicControl>().SetParameterValue(obsperdidos);
                }
                else
                {
                    estadodejuego = GameState.Play;
                    perderTrivia();
                }
                break;

            case 3:
                if (respu == 2)
                {
                    sonido.PlayOneShot(sonidosfx[1]);
                    estadodejuego = GameState.Play;
                    objetotrivia.GetComponent<ObjetoController>().setSuperado(true);
                    objetosSuperados++;
                    if (obsperdidos > 0)
                    {
                        obsperdidos--;
                    }

                    musica.GetComponent<MusicControl>().SetParameterValue(obsperdidos);
                }
                else
                {
                    estadodejuego = GameState.Play;
                    perderTrivia();
                }
                break;

            case 4:
                if (respu == 2)
                {
                    sonido.PlayOneShot(sonidosfx[1]);
                    estadodejuego = GameState.Play;
                    objetotrivia.GetComponent<ObjetoController>().setSuperado(true);
                    objetosSuperados++;
                    if (obsperdidos > 0)
                    {
                        obsperdidos--;
                    }

                    musica.GetComponent<MusicControl>().SetParameterValue(obsperdidos);
                }
                else
                {
                    estadodejuego = GameState.Play;
                    perderTrivia();
                }
                break;
            case 5:
                if (respu == 2)
                {
                    sonido.PlayOneShot(sonidosfx[1]);
                    estadodejuego = GameState.Play;
                    objetotrivia.GetComponent<ObjetoController>().setSuperado(true);
                    objetosSuperados++;
                    if (obsperdidos > 0)
                    {
                        obsperdidos--;
                    }

                    musica.GetComponent<MusicControl>().SetParameterValue(obsperdidos);
                }
                else
                {
                    estadodejuego = GameState.Play;
                    perderTrivia();
                }
                break;

            case 6:
                if (respu == 1)
                {
                    sonido.PlayOneShot(sonidosfx[1]);
                    estadodejuego = GameState.Play;
                    objetotrivia.GetComponent<ObjetoController>().setSuperado(true);
                    objetosSuperados++;
                    if (obsperdidos > 0)
                    {
                        obsperdidos--;
                    }

                    musica.GetComponent<MusicControl>().SetParameterValue(obsperdidos);
                }
                else
                {
                    estadodejuego = GameState.Play;
                    perderTrivia();
                }
                break;

            case 7:
                if (respu == 1)
                {
                    sonido.PlayOneShot(sonidosfx[1]);
                    estadodejuego = GameState.Play;
                    objetotrivia.GetComponent<ObjetoController>().setSuperado(true);
                    objetosSuperados++;
                    if (obsperdidos > 0)
                    {
                        obsperdidos--;
                    }

                    musica.GetComponent<MusicControl>().SetParameterValue(obsperdidos);
                }
                else
                {
                    estadodejuego = GameState.Play;
                    perderTrivia();
                }
                break;

            case 8:
                if (respu == 3)
                {
                    sonido.PlayOneShot(sonidosfx[1]);
                    estadodejuego = GameState.Play;
                    objetotrivia.GetComponent<ObjetoController>().setSuperado(true);
                    objetosSuperados++;
                    if (obsperdidos > 0)
                    {
                        obsperdidos--;
                    }

                    musica.GetComponent<MusicControl>().SetParameterValue(obsperdidos);
                }
                else
                {
                    estadodejuego = GameState.Play;
                    perderTrivia();
                }
                break;

        }

    }

    /// <summary>
    /// Fills the question panel for object numobjeto using numpregunta to pick one of two wordings.
    /// Panel child 0 gets the question and children 1 to 3 get the three options. It also stores
    /// the number and the object so the answer can be graded and the object marked later. The
    /// parameter shadows the field, hence this.numobjeto. A number outside 1 to 8 only updates the
    /// field and leaves the last texts and object in place.
    /// </summary>
    public void Trivia(int numobjeto, GameObject objeto)
    {
        this.numobjeto = numobjeto;
        Debug.Log(objetosSuperados);
        switch (numobjeto)
        {
            case 1:
                switch (numpregunta)
                {
                    case 0:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Yo tenía que regar?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Si";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "No";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Ya regué";
                       
                        break;

                    case 1:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Esto hay que regarlo?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Sí, a las 7";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "Sí, mi nieta se ocupa";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Sí, a las 5";
                        
                        break;
                }
                objetotrivia = objeto;
                break;

            case 2:
                switch (numpregunta)
                {
                    case 0:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Que souvenir tan feo! ¿Por qué siento que es importante?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Es un regalo de mi nieta";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "No lo es. Lo tengo de compromiso";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Es de mi luna de miel";
                        
                        break;

                    case 1:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Esto hace cuanto lo tengo?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "¿Hace 10 años?";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "¿Hace 30 años?";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "¿Hace 50 años?";
                        
                        break;
                }
                objetotrivia = objeto;
                break;

            case 3:
                switch (numpregunta)
                {
                    case 0:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Esto de quién es?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "De mi hija";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "De mi nieta";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Mío";
                       
                        break;

                    case 1:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Esto es mío?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Sí";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "Solía serlo";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "No";
                        
                        break;
                }
                objetotrivia = objeto;
                break;

            case 4:
                switch (numpregunta)
                {
                    case 0:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Con o sin azucar?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Con";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "Sin";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "El café me altera";
                        
                        break;

                    case 1:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Cuánto tiempo lo tengo que dejar?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Corta solo";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "Hasta que hierva";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "5 minutos";

                        break;
                }
                objetotrivia = objeto;
                break;
            case 5:
                switch (numpregunta)
                {
                    case 0:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Debería cancelar esta suscripción";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "¡Pero el fútbol le da sentido a mi vida!";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "Esta revista es antiquísima.";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Sí. Qué manera de juntar basura.";


                        break;

                    case 1:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Por qué está esto acá?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "¿Cómo para qué? ¡El Trinche! ¡El Kempes! ¡Massarella!";
                        // Child 3 is written before child 2 here, as in the second wordings of
                        // objects 6 to 8. The line order has no effect on which child shows which
                        // text.
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Me lo dejan para que me entretenga.";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "Matar moscas.";
                        break;
                }
                objetotrivia = objeto;
                break;

            case 6:
                switch (numpregunta)
                {
                    case 0:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Quién toma mate?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Mi yerno";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "Mis hijos";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Mi nieta";
                        break;

                    case 1:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Y esto de dónde salió?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Lo tengo hace años.";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Lo tuve toda mi vida.";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "Es nuevo.";

                        break;
                }

                objetotrivia = objeto;
                break;

            case 7:
                switch (numpregunta)
                {
                    case 0:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Y este engendro?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "No es un engendro, es Morcipan.";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "No se, se debe haber metido de afuera.";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Es Luna, mi compañera de hace como 10 años.";

                        break;

                    case 1:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Yo te tengo que alimentar a vos?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "No.";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Sí";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "Sí, a las 5.";

                        break;
                }
                objetotrivia = objeto;
                break;

            case 8:
                switch (numpregunta)
                {
                    case 0:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Qué hace esto acá?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Abre el garage donde está el auto, aunque ya no manejo.";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "La llave de casa de mi nieta.";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Es para el botiquín.";
                        
                        break;

                    case 1:
                        Panel_inventario.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Por qué me cierran las cosas?";
                        Panel_inventario.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Finalmente me mandaron al geriátrico.";
                        Panel_inventario.transform.GetChild(3).gameObject.GetComponent<Text>().text = "Para que no me lastime.";
                        Panel_inventario.transform.GetChild(2).gameObject.GetComponent<Text>().text = "No me tienen confianza.";
                        

                        break;
                }




                objetotrivia = objeto;
                break;
        }
    }




    private void cambiarmusicabien()
    {
    }

    /// <summary>
    /// A miss raises obsperdidos, sends it to the music, plays clip 0 and clears the passed flag on
    /// every object tagged objeto. All earlier progress on objects is undone, while
    /// objetosSuperados keeps its count.
    /// </summary>
    private void perderTrivia()
    {
        obsperdidos++;
        musica.GetComponent<MusicControl>().SetParameterValue(obsperdidos);
       
        sonido.PlayOneShot(sonidosfx[0]);
        // Only active tagged objects are returned, so an inactive one keeps its flag. Each object
        // found must carry ObjetoController.
        GameObject[] obs = GameObject.FindGameObjectsWithTag("objeto");

        foreach (GameObject obj in obs)
        {
            obj.GetComponent<ObjetoController>().setSuperado(false);
        }

    }

    /// <summary>
    /// Fires once, 30 seconds of scaled time after Start, and sets Escena1 whatever the state is
    /// then. That includes Trivia with the question panel still open.
    /// </summary>
    IEnumerator PasearporNivel()
    {
        yield return new WaitForSeconds(30);
        estadodejuego = GameState.Escena1;
    }


    /// <summary>
    /// Shows line conver of dialogue set tipoconver, where 0, 1 and 2 serve Escena1 to Escena3, in
    /// the text under canvasEscenas child 4. Update calls it on every frame, so each case must be
    /// harmless to repeat, and the one-time sounds are guarded by reproaudio. Counts past a set's
    /// last step match no case and change nothing.
    /// </summary>
    private void dialogo(int conver,int tipoconver)
    {
        switch (tipoconver)
        {

            case 0:
                switch (conver)
                {

                    case 0:
                        // dialogo runs every frame on line 0, so this flag keeps the cue from
                        // playing again each frame. It is set only in this method and cleared in
                        // Start and while playing.
                        if (!reproaudio)
                        {
                            sonido.PlayOneShot(sonidosfx[2]);
                            reproaudio = true;
                        }

                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "El postit dice que no tenga miedo. ¿De qué no tengo que tener miedo?";
                        break;


                    case 1:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Hola Mario.";
                        break;

                    case 2:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Hola querida. ¿Entonces?";
                        break;
                    case 3:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Vos lo describís como “la fractura”. Como que se te “rompen” las cosas.";
                        break;
                    case 4:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Escuchame bien. ¿De qué corno me estás hablando?";
                        break;

                    case 5:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Ya lo vas a ver, pero no te preocupes. Las notitas están para ayudarte.";
                        break;

                    case 6:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Ayudarme a qué?";
                        break;

                    case 7:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Tengo que salir un ratito, ok? Vuelvo en 10 minutos.";
                        break;

                    case 8:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Eh… sí, sí… abrigate.";
                        break;


                    case 9:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Hacen 35º Mario! Vuelvo en 10, ok? ";
                        break;


                    case 10:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Qué agradable joven.";
                        break;


                    case 11:
                        // Step 11 writes no text, so the previous line stays visible while
                        // canvasEscenas child 1 is hidden. One more click returns to Play.
                        canvasEscenas.transform.GetChild(1).gameObject.SetActive(false);
                        break;
                    case 12:
                        // Setting romperobjetos here is what lets SetInteractuarActivo and
                        // ActivarTrivia work from now on. On the next frame in Play, Interfaz
                        // resets contadorDialogo and reproaudio.
                        romperobjetos = true;
                        estadodejuego = GameState.Play;
                        canvasEscenas.SetActive(false);

                        break;

                }
                break;

            case 1:
                switch (conver)
                {

                    case 0:

                        if (!reproaudio)
                        {
                            sonido.PlayOneShot(sonidosfx[2]);
                            reproaudio = true;
                        }
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Hola nieta!";
                        break;


                    case 1:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Ay, Mario. ¿Dónde estás?";
                        break;

                    case 2:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Creo que en una pesadilla.";
                        break;
                    case 3:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "O tal vez no recordás nada positivo porque viviste como un miserable.";
                        break;
                    case 4:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Todos los días va a ser así?";
                        break;

                    case 5:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Todos los días. Mario…";
                        break;

                    case 6:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Decime.";
                        break;

                    case 7:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¿Me concedés esta pieza?";
                        break;

                    case 8:
                        // Update calls this on every frame the count stays at 8, so a new fin
                        // coroutine starts on each such frame. The first one ends the session
                        // three seconds after this step is reached, and further clicks only move
                        // the count past every case.
                        canvasEscenas.transform.GetChild(2).gameObject.SetActive(false);
                      StartCoroutine(fin());
                        break;
                  
                

                }
                break;
            case 2:
                switch (conver)
                {

                    case 0:

                        // Besides the cue, the first line of this set deactivates the music object
                        // and plays clip 5. Both happen once because of reproaudio.
                        if (!reproaudio)
                        {
                            sonido.PlayOneShot(sonidosfx[2]);
                            reproaudio = true;

                            musica.SetActive(false);
                            sonido.PlayOneShot(sonidosfx[5]);
                        }
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¡Llegué! ¿Cómo estás?";
                        break;


                    case 1:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Viviré un día más.";
                        break;
                    case 2:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "¡Qué cosas decís viejo!";
                        break;
                    case 3:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Es triste, pero ¡qué le vas a hacer! Tuvimos una vida llena de luz… y hoy fue un buen día.";
                        break;
                    case 4:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Te quiero...";
                        break;

                    case 5:
                        canvasEscenas.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Y yo a vos, Laura.";
                        break;


                    case 6:
                        canvasEscenas.transform.GetChild(1).gameObject.SetActive(false);
                        // As in the other closing set, each frame spent on this step starts
                        // another fin coroutine, and the earliest one ends the session.
                        StartCoroutine(fin());
                        break;

                }
                break;

            default:

                break;
        }
    }

    /// <summary>
    /// Waits three seconds of scaled time and then sets Finalizado. Update loads the menu scene on
    /// its next pass.
    /// </summary>
    IEnumerator fin()
    {
        yield return new WaitForSeconds(3);
        estadodejuego = GameState.Finalizado;
    }
    private void terminarJuego(int condicion)
    {
        switch (condicion)
        {
            case 0:
                break;

            case 1:
                break;

        }
    }


}
