using UnityEngine;

public class walk : MonoBehaviour {
	
    public Transform target;
    public float speed;
    public Animator anim;

    bool walking = true;
    // Use this for initialization
    void Start ()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update () {

        anim.SetBool("Walk", walking);
        transform.LookAt(target);
        // A fixed 0.5 units per frame, so travel speed follows the frame rate.
        float step = .5f;
        transform.position = Vector3.MoveTowards(transform.position, target.position, step);


    }
}
