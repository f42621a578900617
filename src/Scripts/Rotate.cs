using UnityEngine;

public class Rotate : MonoBehaviour
{
	public float speed = 10.0f;
	public bool isEnabled = true;
	private Vector3 my;

	void Start () {
		my = gameObject.transform.position;
		my = new Vector3 (0, 0, 1);
	}
	void Update ()
	{
		if (isEnabled)
			transform.Rotate(my * Time.deltaTime*speed);
	}

	public void SetRotation (bool opt) {
		this.isEnabled = opt;
	}
}
