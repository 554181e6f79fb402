/*
 * Moves and steers the bike each frame and ends the run on too much tilt. While not lost, not
 * continuing and while the object named "Pausa" is active, it steps forward, pushes along its down
 * axis, runs a jump started by a PiedraSalto trigger or by Manager.Saltar, and turns by arrow keys
 * or the click flags. Manager, Niveles, Estrellas, Rate, Panel and RuedaPP read or write its
 * public flags.
 */
using UnityEngine;

public class PP_mov : MonoBehaviour {

	public bool clickDerecho, clickIzquierdo;
	public bool girarRuedaDerecha,girarRuedaIzq;
	public Rigidbody rb;
	public GameObject pausa;
	public bool perdido;
	public bool saltar;
	public bool impulso;
    float timer;
    float speed;

    public bool continuar;

	// Use this for initialization
	void Start () {
		transform.eulerAngles = new Vector3(0f, 90f, 0f);
		rb = GetComponent<Rigidbody> ();
		speed = .16f;
		// This object is found by name; while it is inactive, movement stops and the volume drops,
		// as the branch below shows.
		pausa = GameObject.Find ("Pausa");

	}
	
	// Update is called once per frame
	void Update () {
		// Angles from eulerAngles range from 0 to 360, so 240–310 on x is the same as tilting −50
		// to −120 degrees, and 250–320 on z the same as −40 to −110. Any such tilt on x or z ends
		// the run.
		if ((transform.eulerAngles.x > 40f && transform.eulerAngles.x < 110f) || (transform.eulerAngles.x < 310f && transform.eulerAngles.x > 240) ||
            (transform.eulerAngles.z > 40f && transform.eulerAngles.z < 110f) || (transform.eulerAngles.z < 320f && transform.eulerAngles.z > 250))
        {
            // This class only ever sets perdido to true; Manager.hayAd is what sets it back to
            // false.
            perdido = true;
            AudioListener.volume = 0.3f;
        }

        if (perdido == false && continuar == false)
        {
            if (pausa.activeSelf == true)
            {
                AudioListener.volume = 1f;
                // The forward step is a fixed 0.16 units per frame along local -x, and a force of
                // 8 is added each frame along the bike's own down axis.
                transform.Translate(new Vector3(-speed, 0, 0));
                rb.AddForce(transform.up * -8f, ForceMode.Force);
                if (saltar == true) //salta una vez y despues de un segundo se puede saltar de nuevo
                {
                    // impulso makes the upward impulse of 6 fire once per jump; saltar then stays
                    // true for one second, which blocks Manager.Saltar until it clears.
                    if (impulso == false)
                    {
                        rb.AddForce(transform.up * 6f, ForceMode.Impulse);
                        impulso = true;
                    }
                    timer += Time.deltaTime;
                    if (timer >= 1f)
                    {
                        saltar = false;
                        timer = 0;
                    }
                }
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z);


                if (Input.GetKey(KeyCode.RightArrow) || clickDerecho == true)
                {
                    // Each key turns five degrees of yaw per frame; holding both turns right then
                    // left, and the two cancel out.
                    transform.Rotate(new Vector3(0f, 5f, 0f));
                    girarRuedaDerecha = true;

                }
                else
                {
                    girarRuedaDerecha = false;

                }

                if (Input.GetKey(KeyCode.LeftArrow) || clickIzquierdo == true)
                {
                    transform.Rotate(new Vector3(0f, -5f, 0f));
                    girarRuedaIzq = true;
                }
                else
                {
                    girarRuedaIzq = false;
                }
            }
            else
            {
                AudioListener.volume = 0.3f;
            }

        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomba")
        {
            rb.AddForce(transform.forward * 10f, ForceMode.Impulse);
        }

        if (other.gameObject.tag == "PiedraSalto")
        {
            // Unlike Manager.Saltar, this starts a jump even when perdido is set or a jump is
            // already running, and it re-arms the impulse.
            saltar = true;
            impulso = false;
        }
    }
}
