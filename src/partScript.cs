/*
 * On each left-button press, shows the particle system's object and emits one particle; on
 * release, hides the object again.
 */
using UnityEngine;

public class partScript : MonoBehaviour
{
    public ParticleSystem partilcel;

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            partilcel.gameObject.SetActive(true);
            partilcel.Emit(1);
        }
        if (Input.GetMouseButtonUp(0))
        {
            partilcel.gameObject.SetActive(false);
        }
    }
}
