using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class carMovments : MonoBehaviour
{
	public enum TrafficDirection {LEFT, RIGHT}
	
	private List<GameObject> carCollection;
	public GameObject[] car = new GameObject[4];
	
	public float spawnTimeFrame = 1.0f;
	public bool isTrafficOn = true;
	
	//car traffic is determined by these two ints.
	private int LIMIT_NUM_CARS = 7;
	private int MAX_ANIM_SPEED = 2;
	
	public TrafficDirection ourTrafficDirection = TrafficDirection.LEFT;
	
	// Use this for initialization
	public carMovments()
	{
		carCollection = new List<GameObject>();
	}
	
	IEnumerator Start()
	{
		//give some time for someone to set amount of cars with SetAmountOfCars
		yield return new WaitForSeconds(1.0f);

		//starts coroutine
		StartCoroutine(checkCarPositions());
	}
	
	// Update is called once per frame
	void Update ()
	{
		//move every car to the left until they hit an x value.
		for (int i = 0; i < carCollection.Count; i++)
		{
			// A car that passes the despawn line is destroyed and removed from the list, which
			// frees room under LIMIT_NUM_CARS.
			if (carCollection[i].transform.position.x > -22.3f)
			{
				carCollection[i].transform.Translate(Vector3.left * Time.deltaTime * MAX_ANIM_SPEED);
			}
			else
			{
				Destroy(carCollection[i]);
				carCollection.RemoveAt(i);
			}
		}
	}
	
	// Creates a car at a random index of an array.
	void createCars()
	{
		// With traffic off, the spawn loop keeps running but adds no cars.
		if (isTrafficOn)
		{
			int randCarIndex = Random.Range(0, car.Length);
			// Cars start at x 18.7 and travel 41 units to the -22.3 line, which takes about 20.5
			// seconds at speed 2.
			Vector3 ourCarPos = new Vector3(18.7f , Random.Range(-2.0f, 3.4f), 4.8f);
			GameObject tmpCar = Instantiate(car[randCarIndex], ourCarPos, Quaternion.identity) as GameObject;
			tmpCar.transform.Rotate(Vector3.right * 270.0f);
			carCollection.Add(tmpCar);
		}
	}
	
	//constant check of car positions
	IEnumerator checkCarPositions()
	{
		while (true)
		{
			// The wait is drawn between spawnTimeFrame and 1.5 times it, so a value of 2.0 gives
			// 2.0 to 3.0 seconds.
			float waitTime = Random.Range(spawnTimeFrame, spawnTimeFrame * 1.5f);
			yield return new WaitForSeconds(waitTime);
			
			if (carCollection.Count < LIMIT_NUM_CARS)
			{
				createCars();
			}
		}
	}
	
	
	public void SetTraffic(bool opt)
	{
		isTrafficOn = opt;
	}

	/// <summary>
	/// Any other string leaves every setting unchanged.
	/// </summary>
	public void SetAmountOfCars(string amount)
	{
		if (amount == "low")
		{
			isTrafficOn = true;
			spawnTimeFrame = 3.0f;
			LIMIT_NUM_CARS = 5;
			MAX_ANIM_SPEED = 2;
		}
		else if (amount == "normal")
		{
			isTrafficOn = true;
			spawnTimeFrame = 2.0f;
			LIMIT_NUM_CARS = 15;
			MAX_ANIM_SPEED = 2;
		}
		else if (amount == "medium")
		{
			isTrafficOn = true;
			spawnTimeFrame = 1.5f;
			LIMIT_NUM_CARS = 27;
			MAX_ANIM_SPEED = 2;
		}
		else if (amount == "high")
		{
			isTrafficOn = true;
			spawnTimeFrame = 1.0f;
			LIMIT_NUM_CARS = 60;
			MAX_ANIM_SPEED = 1;
		}
		else if (amount == "rushhour")
		{
			isTrafficOn = true;
			spawnTimeFrame = 0.3f;
			LIMIT_NUM_CARS = 160;
			MAX_ANIM_SPEED = 1;
		}
		else if (amount == "no")
		{
			isTrafficOn = false;
			spawnTimeFrame = 3.0f;
			LIMIT_NUM_CARS = 5;
			MAX_ANIM_SPEED = 2;
		}
	}
}
