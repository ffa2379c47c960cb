using UnityEngine;

public class JugadorController : MonoBehaviour
{
    //Velocidades
    public float velHorCam;
    public float velVerCam;
    private float HCam;
    private float VCam;
    public float velCaminar;
    private Rigidbody cuerpo;
    //variable auxiliar camara primera persona
    private GameObject camara;
    // Start is called before the first frame update
    void Awake(){
        //Guardamos las componentes rigidbody y la componente de la camara
        cuerpo = GetComponent<Rigidbody>();
        // Relies on exactly one object tagged MainCamera being a child of the player, so pitch
        // rides on the body's yaw.
        camara = GameObject.FindGameObjectWithTag("MainCamera");
    }
    void Start(){}
    // Update is called once per frame
    void Update(){
        // Outside the Play state, look, walk and zoom all stop, so a quiz freezes the player.
        if(GameController.estadodejuego == GameController.GameState.Play){
            MovimientoCamara();
            Movimiento();
        }
    }
    private void MovimientoCamara(){
        //Movimiento horizontal y vertical de la camara dependiendo de la velocidad seleccionada
        HCam = Input.GetAxis("Mouse X");
        VCam = Input.GetAxis("Mouse Y");
        // Yaw turns the whole player body so walking follows the view; pitch only tilts the
        // camera. Mouse X is scaled by velHorCam and Mouse Y by velVerCam.
        transform.Rotate(0,HCam*velHorCam,0);
        camara.transform.Rotate(-VCam*velVerCam,0,0);
    }
    /// <summary>
    /// Steps are per frame with no deltaTime, so speed depends on frame rate; opposite keys cancel
    /// out.
    /// </summary>
    private void Movimiento(){
        //Controlamos la posibilidad de avanzar hacia delante
        if (Input.GetKey(KeyCode.W)){
            //Transladamos el gameobject del jugador y hacemos que el giro lo tenga encuenta.
            transform.Translate(0,0,velCaminar);
        }
        //Controlamos la posibilidad de retroceder
        if (Input.GetKey(KeyCode.S)){
            //Transladamos el gameobject del jugador y hacemos que el giro lo tenga encuenta.
            transform.Translate(0,0,-velCaminar);
        }
        if (Input.GetKey(KeyCode.A)){
            //Transladamos el gameobject del jugador y hacemos que el giro lo tenga encuenta.
            transform.Translate(-velCaminar,0,0);
        }
        if (Input.GetKey(KeyCode.D)){
            //Transladamos el gameobject del jugador y hacemos que el giro lo tenga encuenta.
            transform.Translate(velCaminar,0,0);
        }
        // Holding the right button zooms to 40 degrees of field of view, and releasing it restores
        // 60.
        if(Input.GetMouseButton(1)){
            camara.GetComponent<Camera>().fieldOfView=40;
        }
        else{
            camara.GetComponent<Camera>().fieldOfView=60;
        }
    }
}
