/*
 * Spins its object about the local z axis at speed degrees per second while isEnabled, which
 * SetRotation toggles.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
	public float speed = 10.0f;
	public bool isEnabled = true;
	private Vector3 axis;

	void Start () {
		axis = Vector3.forward;
	}
	void Update ()
	{
		if (isEnabled)
			transform.Rotate(axis * Time.deltaTime*speed);
	}

	public void SetRotation (bool opt) {
		this.isEnabled = opt;
	}
}
