/*
 * Moves the object it sits on along the x axis and restyles a fixed set of shared scene materials,
 * driven by public methods that take plain strings. In normal mode, Update eases the object back
 * when it strays past the x limits. LateUpdate then eases it toward camOffsetFactor times
 * scaleFactor, so SetCamOffset and SetSimulateCamOffset steer it by changing that factor. In
 * free-pan mode both steps give way to a back-and-forth drift. ChangeColorTheme picks one of nine
 * fixed presets that rewrite the same colour and amount properties on all seven materials, while
 * other methods forward switches to tagged objects' Rotate and carMovments components or load a
 * scene.
 */
using UnityEngine;

public class HomeSwitch : MonoBehaviour {
	/*
	 * scaleFactor represents the fix space between two vertical planes devided by camOffsetFactor
	 * camOffsetFactor represents which loaded vertical plane is visible now
	 * camSpeed represents how fast will the cam will lerp to new position.
	 * */
	public float scaleFactor;
	public float camOffsetFactor;
	/// <summary>
	/// At 0.02, each Lerp covers 2% of the remaining gap per frame, so easing from x = 0 toward 4
	/// lands at 0.08 after the first frame and at about 0.158 after the second.
	/// </summary>
	public float camSpeed;
	/// <summary>
	/// Reaching or crossing these bounds triggers Update's pull-back toward -6.28 or 14.78, which
	/// lie just inside them, and the same bounds gate the steps in SetSimulateCamOffset.
	/// </summary>
	private const float RIGHT_LIMIT = 15.0f;
	private const float LEFT_LIMIT = -6.5f;
	private const float FIXED_POSITION = 0.0f;
	private const float DOWN_POSITION = -0.5f;
	/// <summary>
	/// Scratch target shared by Update and LateUpdate; it is rebuilt before every use, so no value
	/// carries from one to the other.
	/// </summary>
	private Vector3 newPosition;
	/// <summary>
	/// One value per preset name accepted by ChangeColorTheme; the chosen value is recorded in
	/// currentColor before the matching preset method runs.
	/// </summary>
	public enum ColorTheme
	{
		GREEN,
		RED,
		BLUE,
		PURPLE,
		YELLOW,
		DARK,
		PINK,
		DARKBLUE,
		PUREGREEN
	};
	/// <summary>
	/// Set through SetFreePan; while true, Update does nothing and LateUpdate drifts the object
	/// between -7 and 16 instead of easing it toward the offset target.
	/// </summary>
	public bool isFreePan;
	/// <summary>
	/// Drift speed in world units per second, because LateUpdate multiplies it by Time.deltaTime
	/// before moving.
	/// </summary>
	private float freePanSpeed;
	/// <summary>
	/// Heading of the free-pan drift, flipped by LateUpdate whenever the object reaches either end
	/// of its range.
	/// </summary>
	public enum Direction 
	{ 
		LEFT,
		RIGHT
	};
	/// <summary>
	/// Changed only when ChangeColorTheme recognises the name, so an unknown name keeps the
	/// previous value.
	/// </summary>
	private ColorTheme currentColor;
	/// <summary>
	/// Each preset method writes to all seven of these materials, so every slot needs a material
	/// before ChangeColorTheme is called; every renderer that uses one of these materials shows the
	/// change.
	/// </summary>
	public  Material fog01;		// assign in inspector
	public  Material fog02;		// assign in inspector
	public  Material cityBox;	// assign in inspector
	public  Material cityTile;	// assign in inspector
	public  Material bgFlat;		// assign in inspector
	public  Material forGround;	// assign in inspector
	public  Material cloud;		// assign in inspector
	/// <summary>
	/// Kept across frames and across turning free pan off and on, so the drift resumes in the
	/// direction it last had; it starts as LEFT.
	/// </summary>
	private Direction freePanDirection;

	// Use this for initialization
	public HomeSwitch () {
		// With these defaults the offset target starts at x = 1 * 4 = 4 and the drift runs at 0.25
		// units per second; Unity serializes public fields, so scene or prefab values for
		// scaleFactor, camOffsetFactor and camSpeed replace the ones set here.
		this.camSpeed = 0.02f;
		this.camOffsetFactor = 1.0f;
		this.scaleFactor = 4;
		this.freePanSpeed = 0.25f;
		this.freePanDirection = Direction.LEFT;
	}

	/// <summary>
	/// Sets the free pan.
	/// v = "yes" -> freePan will be activated
	/// v = No (not yes) will desctivate freePan
	/// </summary>
	/// <param name="v">V.</param>
	public void SetFreePan (string v) { 
		// Exact, case-sensitive match: only "yes" enables free pan, while "Yes", null or any other
		// text disables it.
		if (v == "yes")
			this.isFreePan = true;
		else
			this.isFreePan = false;
	}

	public void changeScene(string toScene) {
		// Loads the scene with this name in place of the current one; the name must match a scene
		// the build can load.
		Application.LoadLevel(toScene);
	}

	// Update is called once per frame
	void Update () {
		// During free pan LateUpdate alone decides the position, so the bound correction below is
		// skipped.
		if (isFreePan)
			return;
		// Past the left bound the object is pulled toward x = -6.28 by camSpeed of the gap per
		// frame; from x = -7 the first step gives -7 + 0.02 * 0.72 = -6.9856. LateUpdate runs
		// after this in the same frame and eases toward its own target too, so both pulls add up.
		if (transform.position.x <= LEFT_LIMIT) {
			newPosition = new Vector3 (-6.28f, transform.position.y, transform.position.z);			
			transform.position = Vector3.Lerp (transform.position, newPosition, camSpeed);
		}
		// Mirror of the left case toward x = 14.78; from x = 15.5 one step gives 15.5 - 0.02 *
		// 0.72 = 15.4856.
		if (transform.position.x >= RIGHT_LIMIT) {
			newPosition = new Vector3 (14.78f, transform.position.y, transform.position.z);			
			transform.position = Vector3.Lerp (transform.position, newPosition, camSpeed);
		}
	}

	/// <summary>
	/// Runs after every Update in a frame, so the move made here is the last one applied to the
	/// position each frame.
	/// </summary>
	void LateUpdate() {
		if (isFreePan) {
			// The drift heads left until x is -7 or less, then flips; the frame that flips does
			// not move. The turning points -7 and 16 sit just outside LEFT_LIMIT and RIGHT_LIMIT.
			if (freePanDirection == Direction.LEFT) {
				if (transform.position.x > -7) {
					// Scaled by deltaTime, so at 0.25 the object covers 0.25 units per second at
					// any frame rate; one full sweep from -7 to 16 takes 23 / 0.25 = 92 seconds.
					transform.position += Vector3.left * Time.deltaTime * freePanSpeed;
				}
				else {
					freePanDirection = Direction.RIGHT;
				}
			} else {
				// Mirrors the left leg, turning back once x reaches 16.
				if (transform.position.x < 16) {
					transform.position += Vector3.right * Time.deltaTime * freePanSpeed;
				} else {
					freePanDirection = Direction.LEFT;
				}
			}
		} else {
			// Target x is camOffsetFactor * scaleFactor, for example 1.25 * 4 = 5; y and z are
			// copied from the current position so only x changes. Each frame covers camSpeed of
			// the remaining gap, so the object slows as it nears the target instead of moving at a
			// constant speed.
			newPosition = new Vector3 (camOffsetFactor * scaleFactor, transform.position.y, transform.position.z);
			transform.position = Vector3.Lerp (transform.position, newPosition, camSpeed);
		}
}
	/*
	 * This method and the update is nessesary until camera ajustment has been figured out.
	 * */ 
	public void SetCamOffset (string offset) {
		// float.TryParse writes 0 to camOffsetFactor when the text does not parse, so a bad or
		// null string sends the target to x = 0; parsing follows the current culture.
		float.TryParse (offset, out camOffsetFactor);
	}

	/// <summary>
	/// Each accepted swipe moves camOffsetFactor by 0.25, which moves the target by 0.25 * 4 = 1
	/// unit with the default scaleFactor. "RIGHT" moves it toward smaller x and "LEFT" toward
	/// larger x. Names are case-sensitive, and any other string does nothing.
	/// </summary>
	public void SetSimulateCamOffset (string swipe) {
		if (swipe == "RIGHT") {
			// The guard reads the object's present x rather than the target, so a step is refused
			// only once the object itself is at or beyond the bound.
			if (transform.position.x > LEFT_LIMIT) {
				camOffsetFactor-=0.25f;
				// Round-trips the new value through text; ToString and TryParse both use the
				// current culture, so a value such as 0.75 comes back unchanged.
				SetCamOffset (camOffsetFactor.ToString());
			}
		} else if (swipe == "LEFT") {
			if (transform.position.x < RIGHT_LIMIT) {
				camOffsetFactor+=0.25f;
				SetCamOffset (camOffsetFactor.ToString());
			}
		}
		
	}

	public void SetRotation (string opt) {
		bool toSet;
		// Same rule as SetFreePan: only the exact string "yes" turns rotation on, and anything
		// else turns it off.
		if (opt == "yes")
			toSet = true;
		else
			toSet = false;
		// Only objects carrying the tag at call time are reached, and each needs a Rotate
		// component, since GetComponent returns null when there is none; objects created later
		// keep their own isEnabled.
		foreach (GameObject rotating in GameObject.FindGameObjectsWithTag("RotatingTopTower")) {
			rotating.GetComponent<Rotate>().SetRotation(toSet);
		}
	}

	/// <summary>
	/// Channels are written on a 0-255 scale and divided by 255 into Unity's 0-1 Color range; for
	/// example, 233 / 255 is about 0.914. Like every preset method, it sets colour and amount on
	/// both fog materials, four values each on cityBox, cityTile and forGround, visibility and
	/// colour on bgFlat, and colour on cloud.
	/// </summary>
	void changeColorToGreen() {
		/* fog1 */
		Color main_color = new Color (233.0f / 255.0f, 210.0f / 255.0f, 52.0f / 255.0f, 1.0f);
		float fog_amount = 0.5f;
		this.fog01.SetColor("_main_color",main_color);
		this.fog01.SetFloat("_amount_of_fog",fog_amount);
		/* fog2 */
		main_color = new Color (242.0f / 255.0f, 138.0f / 255.0f, 41.0f / 255.0f, 1.0f);
		fog_amount = 1.0f;
		this.fog02.SetColor("_main_color",main_color);
		this.fog02.SetFloat("_amount_of_fog",fog_amount);
		/* citybox */
		float diff_amount = 0.5f;
		float emiss_amount = 1.7f;
		Color emiss_color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		main_color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		// cityBox, cityTile and forGround each receive a diffuse amount, an emission amount, an
		// emission colour and a main colour, in that order.
		this.cityBox.SetFloat ("_diff_amount", diff_amount);
		this.cityBox.SetFloat ("_emiss_amount", emiss_amount);
		this.cityBox.SetColor ("_emiss_color", emiss_color);
		this.cityBox.SetColor ("_main_color", main_color);
		/* Citytile */
		diff_amount = 0.6f;
		emiss_amount = 2.0f;
		emiss_color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		main_color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		this.cityTile.SetFloat ("_diff_amount", diff_amount);
		this.cityTile.SetFloat ("_emiss_amount", emiss_amount);
		this.cityTile.SetColor ("_emiss_color", emiss_color);
		this.cityTile.SetColor ("_main_color", main_color);
		/* bggFlat */
		float amount_of_visibility = 1.0f;
		main_color = new Color (234.0f / 255.0f, 234.0f / 255.0f, 234.0f / 255.0f, 1.0f);
		this.bgFlat.SetFloat ("_amount_of_visibility", amount_of_visibility);
		// bgFlat's colour property is named "_maincolor", without the second underscore that the
		// other materials' "_main_color" has, so the two names are not interchangeable.
		this.bgFlat.SetColor ("_maincolor", main_color);
		/* forGround */
		diff_amount = 0.6f;
		emiss_amount = 2.0f;
		emiss_color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		main_color = new Color (158.0f / 255.0f, 158.0f / 255.0f, 158.0f / 255.0f, 1.0f);
		this.forGround.SetFloat ("_diff_amount", diff_amount);
		this.forGround.SetFloat ("_emiss_amount", emiss_amount);
		this.forGround.SetColor ("_emiss_color", main_color);
		this.forGround.SetColor ("_main_color", emiss_color);
		/* cloud */
		main_color = new Color (202.0f / 255.0f, 189.0f / 255.0f, 69.0f / 255.0f, 1.0f);
		this.cloud.SetColor ("_main_color", main_color);
	}

	/// <summary>
	/// Here cityBox, cityTile and forGround take their main colours from main_color_t, while
	/// main_color is reused only for the fog materials, bgFlat and cloud.
	/// </summary>
	void changeColorToBlue() {
		/* fog1 */
		Color main_color = new Color (95.0f / 255.0f, 244.0f / 255.0f, 244.0f / 255.0f, 1.0f);
		float fog_amount = 0.8f;
		this.fog01.SetColor("_main_color",main_color);
		this.fog01.SetFloat("_amount_of_fog",fog_amount); 
		/* fog2 */
		main_color = new Color (242.0f / 255.0f, 82.0f / 255.0f, 23.0f / 255.0f, 1.0f);
		fog_amount = 1.0f;
		this.fog02.SetColor("_main_color",main_color);
		this.fog02.SetFloat("_amount_of_fog",fog_amount);
		/* citybox */
		float diff_amount = 0.8f;
		float emiss_amount = 1.7f;
		Color emiss_color = new Color (240.0f / 255.0f, 192.0f / 255.0f, 192.0f / 255.0f, 1.0f);
		Color main_color_t = new Color (0.0f / 255.0f, 48.0f / 255.0f, 247.0f / 255.0f, 1.0f);
		this.cityBox.SetFloat ("_diff_amount", diff_amount);
		this.cityBox.SetFloat ("_emiss_amount", emiss_amount);
		this.cityBox.SetColor ("_emiss_color", emiss_color);
		this.cityBox.SetColor ("_main_color", main_color_t);
		/* Citytile */
		diff_amount = 1.0f;
		emiss_amount = 2.18f;
		emiss_color = new Color (255.0f / 255.0f, 128.0f / 255.0f, 4.0f / 255.0f, 1.0f);
		main_color_t = new Color (57.0f / 255.0f, 143.0f / 255.0f, 213.0f / 255.0f, 1.0f);
		this.cityTile.SetFloat ("_diff_amount", diff_amount);
		this.cityTile.SetFloat ("_emiss_amount", emiss_amount);
		this.cityTile.SetColor ("_emiss_color", emiss_color);
		this.cityTile.SetColor ("_main_color", main_color_t);
		/* bggFlat */
		float amount_of_visibility = 4.0f;
		main_color = new Color (10.0f / 255.0f, 63.0f / 255.0f, 232.0f / 255.0f, 1.0f);
		this.bgFlat.SetFloat ("_amount_of_visibility", amount_of_visibility);
		this.bgFlat.SetColor ("_maincolor", main_color);
		/* forGround */
		diff_amount = 1.4f;
		emiss_amount = 2.0f;
		emiss_color = new Color (0.0f / 255.0f, 244.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		main_color_t = new Color (37.0f / 255.0f, 95.0f / 255.0f, 161.0f / 255.0f, 1.0f);
		this.forGround.SetFloat ("_diff_amount", diff_amount);
		this.forGround.SetFloat ("_emiss_amount", emiss_amount);
		this.forGround.SetColor ("_emiss_color", emiss_color);
		this.forGround.SetColor ("_main_color", main_color_t);
		/* cloud */
		main_color = new Color (83.0f / 255.0f, 162.0f / 255.0f, 174.0f / 255.0f, 1.0f);
		this.cloud.SetColor ("_main_color", main_color);
	}

	/// <summary>
	/// Writes the same property set as the other presets with different values; any property none
	/// of these methods write, such as cityBox's "_speed_of_light", keeps its current value across
	/// theme changes.
	/// </summary>
	void changeColorToRed() {
		/* fog1 */
		Color main_color = new Color (255.0f / 255.0f, 99.0f / 255.0f, 148.0f / 255.0f, 1.0f);
		float fog_amount = 0.7f;
		this.fog01.SetColor("_main_color",main_color);
		this.fog01.SetFloat("_amount_of_fog",fog_amount);
		/* fog2 */
		main_color = new Color (242.0f / 255.0f, 43.0f / 255.0f, 43.0f / 255.0f, 1.0f);
		fog_amount = 1.0f;
		this.fog02.SetColor("_main_color",main_color);
		this.fog02.SetFloat("_amount_of_fog",fog_amount);
		/* citybox */
		float diff_amount = 1.0f;
		float emiss_amount = 2.5f;
		Color emiss_color = new Color (255.0f / 255.0f, 110.0f / 255.0f, 214.0f / 255.0f, 1.0f);
		Color main_color_t = new Color (115.0f / 255.0f, 55.0f / 255.0f, 55.0f / 255.0f, 1.0f);
		this.cityBox.SetFloat ("_diff_amount", diff_amount);
		this.cityBox.SetFloat ("_emiss_amount", emiss_amount);
		this.cityBox.SetColor ("_emiss_color", emiss_color);
		this.cityBox.SetColor ("_main_color", main_color_t);
		/* Citytile */
		diff_amount = 1.0f;
		emiss_amount = 2.18f;
		emiss_color = new Color (3.84f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		main_color_t = new Color (199.0f / 255.0f, 74.0f / 255.0f, 191.0f / 255.0f, 1.0f);
		this.cityTile.SetFloat ("_diff_amount", diff_amount);
		this.cityTile.SetFloat ("_emiss_amount", emiss_amount);
		this.cityTile.SetColor ("_emiss_color", emiss_color);
		this.cityTile.SetColor ("_main_color", main_color_t);
		/* bggFlat */
		float amount_of_visibility = 4.0f;
		main_color = new Color (167.0f / 255.0f, 42.0f / 255.0f, 141.0f / 255.0f, 1.0f);
		this.bgFlat.SetFloat ("_amount_of_visibility", amount_of_visibility);
		this.bgFlat.SetColor ("_maincolor", main_color);
		/* forGround */
		diff_amount = 1.4f;
		emiss_amount = 2.0f;
		emiss_color = new Color (0.0f / 255.0f, 244.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		main_color_t = new Color (255.0f / 255.0f, 51.0f / 255.0f, 204.0f / 255.0f, 1.0f);
		this.forGround.SetFloat ("_diff_amount", diff_amount);
		this.forGround.SetFloat ("_emiss_amount", emiss_amount);
		this.forGround.SetColor ("_emiss_color", emiss_color);
		this.forGround.SetColor ("_main_color", main_color_t);
		/* cloud */
		main_color = new Color (224.0f / 255.0f, 107.0f / 255.0f, 154.0f / 255.0f, 1.0f);
		this.cloud.SetColor ("_main_color", main_color);
	}

	void changeColorToYellow() {
		/* fog1 */
		Color main_color = new Color (255.0f / 255.0f, 255.0f / 255.0f, 243.0f / 255.0f, 171.0f / 255.0f);
		float fog_amount = 0.96f;
		// The colour just built carries alpha 171 / 255, about 0.67, rather than 1, and it is
		// applied together with fog_amount 0.96.
		this.fog01.SetColor("_main_color",main_color);
		this.fog01.SetFloat("_amount_of_fog",fog_amount);
		/* fog2 */
		main_color = new Color (242.0f / 255.0f, 112.0f / 255.0f, 52.0f / 255.0f, 1.0f);
		fog_amount = 0.59f;
		this.fog02.SetColor("_main_color",main_color);
		this.fog02.SetFloat("_amount_of_fog",fog_amount);
		/* citybox */
		float diff_amount = 1.0f;
		float emiss_amount = 2.0f;
		Color emiss_color = new Color (255.0f / 255.0f, 174.0f / 255.0f, 8.0f / 255.0f, 1.0f);
		Color main_color_t = new Color (245.0f / 255.0f, 190.0f / 255.0f, 49.0f / 255.0f, 1.0f);
		this.cityBox.SetFloat ("_diff_amount", diff_amount);
		this.cityBox.SetFloat ("_emiss_amount", emiss_amount);
		this.cityBox.SetColor ("_emiss_color", emiss_color);
		this.cityBox.SetColor ("_main_color", main_color_t);
		/* Citytile */
		diff_amount = 1.0f;
		emiss_amount = 2.4f;
		emiss_color = new Color (4.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		main_color_t = new Color (227.0f / 255.0f, 161.0f / 255.0f, 83.0f / 255.0f, 1.0f);
		this.cityTile.SetFloat ("_diff_amount", diff_amount);
		this.cityTile.SetFloat ("_emiss_amount", emiss_amount);
		this.cityTile.SetColor ("_emiss_color", emiss_color);
		this.cityTile.SetColor ("_main_color", main_color_t);
		/* bggFlat */
		float amount_of_visibility = 3.5f;
		main_color = new Color (210.0f / 255.0f, 137.0f / 255.0f, 103.0f / 255.0f, 1.0f);
		this.bgFlat.SetFloat ("_amount_of_visibility", amount_of_visibility);
		this.bgFlat.SetColor ("_maincolor", main_color);
		/* forGround */
		diff_amount = 1.4f;
		emiss_amount = 2.0f;
		emiss_color = new Color (255.0f / 255.0f, 233.0f / 255.0f, 105.0f / 255.0f, 1.0f);
		main_color_t = new Color (255.0f / 255.0f, 199.0f / 255.0f, 145.0f / 255.0f, 1.0f);
		this.forGround.SetFloat ("_diff_amount", diff_amount);
		this.forGround.SetFloat ("_emiss_amount", emiss_amount);
		this.forGround.SetColor ("_emiss_color", emiss_color);
		this.forGround.SetColor ("_main_color", main_color_t);
		/* cloud */
		main_color = new Color (245.0f / 255.0f, 178.0f / 255.0f, 84.0f / 255.0f, 1.0f);
		this.cloud.SetColor ("_main_color", main_color);
	}

	/// <summary>
	/// Reached through the name "dark" in ChangeColorTheme; as in the yellow preset, its first fog
	/// colour uses alpha 171 / 255.
	/// </summary>
	void changeColorToDarkCity() {
		/* fog1 */
		Color main_color = new Color (102.0f / 255.0f, 155.0f / 255.0f, 163.0f / 255.0f, 171.0f / 255.0f);
		float fog_amount = 0.96f;
		this.fog01.SetColor("_main_color",main_color);
		this.fog01.SetFloat("_amount_of_fog",fog_amount);
		/* fog2 */
		main_color = new Color (140.0f / 255.0f, 242.0f / 255.0f, 132.0f / 255.0f, 1.0f);
		fog_amount = 0.74f;
		this.fog02.SetColor("_main_color",main_color);
		this.fog02.SetFloat("_amount_of_fog",fog_amount);
		/* citybox */
		float diff_amount = 1.0f;
		float emiss_amount = 2.0f;
		Color emiss_color = new Color (0.0f / 255.0f, 255.0f / 255.0f, 186.0f / 255.0f, 1.0f);
		Color main_color_t = new Color (107.0f / 255.0f, 124.0f / 255.0f, 177.0f / 255.0f, 1.0f);
		this.cityBox.SetFloat ("_diff_amount", diff_amount);
		this.cityBox.SetFloat ("_emiss_amount", emiss_amount);
		this.cityBox.SetColor ("_emiss_color", emiss_color);
		this.cityBox.SetColor ("_main_color", main_color_t);
		/* Citytile */
		diff_amount = 1.0f;
		emiss_amount = 2.4f;
		emiss_color = new Color (4.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		main_color_t = new Color (55.0f / 255.0f, 78.0f / 255.0f, 94.0f / 255.0f, 1.0f);
		this.cityTile.SetFloat ("_diff_amount", diff_amount);
		this.cityTile.SetFloat ("_emiss_amount", emiss_amount);
		this.cityTile.SetColor ("_emiss_color", emiss_color);
		this.cityTile.SetColor ("_main_color", main_color_t);
		/* bggFlat */
		float amount_of_visibility = 1.0f;
		main_color = new Color (16.0f / 255.0f, 70.0f / 255.0f, 95.0f / 255.0f, 1.0f);
		this.bgFlat.SetFloat ("_amount_of_visibility", amount_of_visibility);
		this.bgFlat.SetColor ("_maincolor", main_color);
		/* forGround */
		diff_amount = 1.4f;
		emiss_amount = 2.0f;
		emiss_color = new Color (101.0f / 255.0f, 255.0f / 255.0f, 200.0f / 255.0f, 1.0f);
		main_color_t = new Color (72.0f / 255.0f, 93.0f / 255.0f, 119.0f / 255.0f, 1.0f);
		this.forGround.SetFloat ("_diff_amount", diff_amount);
		this.forGround.SetFloat ("_emiss_amount", emiss_amount);
		this.forGround.SetColor ("_emiss_color", emiss_color);
		this.forGround.SetColor ("_main_color", main_color_t);
		/* cloud */
		main_color = new Color (138.0f / 255.0f, 160.0f / 255.0f, 160.0f / 255.0f, 1.0f);
		this.cloud.SetColor ("_main_color", main_color);
	}

	/// <summary>
	/// Follows the same order as the other presets; its forGround emission amount of 4.0 is set
	/// alongside diffuse amount 1.4.
	/// </summary>
	void changeColorToPurple() {
		/* fog1 */
		Color main_color = new Color (204.0f / 255.0f, 124.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		float fog_amount = 0.96f;
		this.fog01.SetColor("_main_color",main_color);
		this.fog01.SetFloat("_amount_of_fog",fog_amount);
		/* fog2 */
		main_color = new Color (242.0f / 255.0f, 27.0f / 255.0f, 27.0f / 255.0f, 1.0f);
		fog_amount = 0.69f;
		this.fog02.SetColor("_main_color",main_color);
		this.fog02.SetFloat("_amount_of_fog",fog_amount);
		/* citybox */
		float diff_amount = 1.0f;
		float emiss_amount = 2.3f;
		Color emiss_color = new Color (190.0f / 255.0f, 36.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		Color main_color_t = new Color (140.0f / 255.0f, 95.0f / 255.0f, 245.0f / 255.0f, 1.0f);
		this.cityBox.SetFloat ("_diff_amount", diff_amount);
		this.cityBox.SetFloat ("_emiss_amount", emiss_amount);
		this.cityBox.SetColor ("_emiss_color", emiss_color);
		this.cityBox.SetColor ("_main_color", main_color_t);
		/* Citytile */
		diff_amount = 1.0f;
		emiss_amount = 2.4f;
		emiss_color = new Color (4.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		main_color_t = new Color (216.0f / 255.0f, 95.0f / 255.0f, 220.0f / 255.0f, 1.0f);
		this.cityTile.SetFloat ("_diff_amount", diff_amount);
		this.cityTile.SetFloat ("_emiss_amount", emiss_amount);
		this.cityTile.SetColor ("_emiss_color", emiss_color);
		this.cityTile.SetColor ("_main_color", main_color_t);
		/* bggFlat */
		float amount_of_visibility = 3.5f;
		main_color = new Color (97.0f / 255.0f, 49.0f / 255.0f, 210.0f / 255.0f, 1.0f);
		this.bgFlat.SetFloat ("_amount_of_visibility", amount_of_visibility);
		this.bgFlat.SetColor ("_maincolor", main_color);
		/* forGround */
		diff_amount = 1.4f;
		emiss_amount = 4.0f;
		emiss_color = new Color (42.0f / 255.0f, 179.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		main_color_t = new Color (97.0f / 255.0f, 30.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		this.forGround.SetFloat ("_diff_amount", diff_amount);
		this.forGround.SetFloat ("_emiss_amount", emiss_amount);
		this.forGround.SetColor ("_emiss_color", emiss_color);
		this.forGround.SetColor ("_main_color", main_color_t);
		/* cloud */
		main_color = new Color (121.0f / 255.0f, 127.0f / 255.0f, 226.0f / 255.0f, 1.0f);
		this.cloud.SetColor ("_main_color", main_color);
	}

	/// <summary>
	/// Reached through the name "puregreen"; it sets the same properties as the other presets, with
	/// its own values.
	/// </summary>
	void changeColorToPureGreen() {
		/* fog1 */
		Color main_color = new Color (6.0f / 255.0f, 255.0f / 255.0f, 43.0f / 255.0f, 1.0f);
		float fog_amount = 0.66f;
		this.fog01.SetColor("_main_color",main_color);
		this.fog01.SetFloat("_amount_of_fog",fog_amount);
		/* fog2 */
		main_color = new Color (242.0f / 255.0f, 186.0f / 255.0f, 7.0f / 255.0f, 1.0f);
		fog_amount = 1.0f;
		this.fog02.SetColor("_main_color",main_color);
		this.fog02.SetFloat("_amount_of_fog",fog_amount);
		/* citybox */
		float diff_amount = 0.5f;
		float emiss_amount = 2.68f;
		Color emiss_color = new Color (136.0f / 255.0f, 255.0f / 255.0f, 27.0f / 255.0f, 1.0f);
		Color main_color_t = new Color (63.0f / 255.0f, 255.0f / 255.0f, 100.0f / 255.0f, 1.0f);
		this.cityBox.SetFloat ("_diff_amount", diff_amount);
		this.cityBox.SetFloat ("_emiss_amount", emiss_amount);
		this.cityBox.SetColor ("_emiss_color", emiss_color);
		this.cityBox.SetColor ("_main_color", main_color_t);
		/* Citytile */
		diff_amount = 1.0f;
		emiss_amount = 4.55f;
		emiss_color = new Color (255.0f / 255.0f, 101.0f / 255.0f, 101.0f / 255.0f, 1.0f);
		main_color_t = new Color (56.0f / 255.0f, 167.0f / 255.0f, 35.0f / 255.0f, 1.0f);
		this.cityTile.SetFloat ("_diff_amount", diff_amount);
		this.cityTile.SetFloat ("_emiss_amount", emiss_amount);
		this.cityTile.SetColor ("_emiss_color", emiss_color);
		this.cityTile.SetColor ("_main_color", main_color_t);
		/* bggFlat */
		float amount_of_visibility = 5.75f;
		main_color = new Color (135.0f / 255.0f, 212.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		this.bgFlat.SetFloat ("_amount_of_visibility", amount_of_visibility);
		this.bgFlat.SetColor ("_maincolor", main_color);
		/* forGround */
		diff_amount = 0.87f;
		emiss_amount = 3.41f;
		emiss_color = new Color (88.0f / 255.0f, 255.0f / 255.0f, 173.0f / 255.0f, 1.0f);
		main_color_t = new Color (76.0f / 255.0f, 247.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		this.forGround.SetFloat ("_diff_amount", diff_amount);
		this.forGround.SetFloat ("_emiss_amount", emiss_amount);
		this.forGround.SetColor ("_emiss_color", emiss_color);
		this.forGround.SetColor ("_main_color", main_color_t);
		/* cloud */
		main_color = new Color (85.0f / 255.0f, 255.0f / 255.0f, 27.0f / 255.0f, 1.0f);
		this.cloud.SetColor ("_main_color", main_color);
	}

	/// <summary>
	/// Reached through the name "pink"; bgFlat receives a visibility amount of 7.90 here.
	/// </summary>
	void changeColorToPink() {
		/* fog1 */
		Color main_color = new Color (255.0f / 255.0f, 74.0f / 255.0f, 188.0f / 255.0f, 1.0f);
		float fog_amount = 0.50f;
		this.fog01.SetColor("_main_color",main_color);
		this.fog01.SetFloat("_amount_of_fog",fog_amount);
		/* fog2 */
		main_color = new Color (242.0f / 255.0f, 81.0f / 255.0f, 168.0f / 255.0f, 1.0f);
		fog_amount = 1.0f;
		this.fog02.SetColor("_main_color",main_color);
		this.fog02.SetFloat("_amount_of_fog",fog_amount);
		/* citybox */
		float diff_amount = 0.46f;
		float emiss_amount = 2.68f;
		Color emiss_color = new Color (255.0f / 255.0f, 105.0f / 255.0f, 105.0f / 255.0f, 1.0f);
		Color main_color_t = new Color (255.0f / 255.0f, 161.0f / 255.0f, 152.0f / 255.0f, 1.0f);
		this.cityBox.SetFloat ("_diff_amount", diff_amount);
		this.cityBox.SetFloat ("_emiss_amount", emiss_amount);
		this.cityBox.SetColor ("_emiss_color", emiss_color);
		this.cityBox.SetColor ("_main_color", main_color_t);
		/* Citytile */
		diff_amount = 1.0f;
		emiss_amount = 4.55f;
		emiss_color = new Color (255.0f / 255.0f, 101.0f / 255.0f, 101.0f / 255.0f, 1.0f);
		main_color_t = new Color (167.0f / 255.0f, 27.0f / 255.0f, 27.0f / 255.0f, 1.0f);
		this.cityTile.SetFloat ("_diff_amount", diff_amount);
		this.cityTile.SetFloat ("_emiss_amount", emiss_amount);
		this.cityTile.SetColor ("_emiss_color", emiss_color);
		this.cityTile.SetColor ("_main_color", main_color_t);
		/* bggFlat */
		float amount_of_visibility = 7.90f;
		main_color = new Color (255.0f / 255.0f, 48.0f / 255.0f, 198.0f / 255.0f, 1.0f);
		this.bgFlat.SetFloat ("_amount_of_visibility", amount_of_visibility);
		this.bgFlat.SetColor ("_maincolor", main_color);
		/* forGround */
		diff_amount = 1.04f;
		emiss_amount = 2.51f;
		emiss_color = new Color (180.0f / 255.0f, 63.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		main_color_t = new Color (255.0f / 255.0f, 122.0f / 255.0f, 181.0f / 255.0f, 1.0f);
		this.forGround.SetFloat ("_diff_amount", diff_amount);
		this.forGround.SetFloat ("_emiss_amount", emiss_amount);
		this.forGround.SetColor ("_emiss_color", emiss_color);
		this.forGround.SetColor ("_main_color", main_color_t);
		/* cloud */
		main_color = new Color (255.0f / 255.0f, 162.0f / 255.0f, 162.0f / 255.0f, 1.0f);
		this.cloud.SetColor ("_main_color", main_color);
	}

	/// <summary>
	/// Its cityBox values are the same as in the pink preset, while the fog, cityTile, bgFlat,
	/// forGround and cloud values differ.
	/// </summary>
	void changeColorToDarkBlue() {
		/* fog1 */
		Color main_color = new Color (186.0f / 255.0f, 255.0f / 255.0f, 243.0f / 255.0f, 1.0f);
		float fog_amount = 0.68f;
		this.fog01.SetColor("_main_color",main_color);
		this.fog01.SetFloat("_amount_of_fog",fog_amount);
		/* fog2 */
		main_color = new Color (70.0f / 255.0f, 88.0f / 255.0f, 242.0f / 255.0f, 1.0f);
		fog_amount = 1.0f;
		this.fog02.SetColor("_main_color",main_color);
		this.fog02.SetFloat("_amount_of_fog",fog_amount);
		/* citybox */
		float diff_amount = 0.46f;
		float emiss_amount = 2.68f;
		Color emiss_color = new Color (255.0f / 255.0f, 105.0f / 255.0f, 105.0f / 255.0f, 1.0f);
		Color main_color_t = new Color (255.0f / 255.0f, 161.0f / 255.0f, 152.0f / 255.0f, 1.0f);
		this.cityBox.SetFloat ("_diff_amount", diff_amount);
		this.cityBox.SetFloat ("_emiss_amount", emiss_amount);
		this.cityBox.SetColor ("_emiss_color", emiss_color);
		this.cityBox.SetColor ("_main_color", main_color_t);/* Citytile */
		// From here on, the values belong to cityTile.
		diff_amount = 1.33f;
		emiss_amount = 5.33f;
		emiss_color = new Color (69.0f / 255.0f, 213.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		main_color_t = new Color (60.0f / 255.0f, 105.0f / 255.0f, 245.0f / 255.0f, 1.0f);
		this.cityTile.SetFloat ("_diff_amount", diff_amount);
		this.cityTile.SetFloat ("_emiss_amount", emiss_amount);
		this.cityTile.SetColor ("_emiss_color", emiss_color);
		this.cityTile.SetColor ("_main_color", main_color_t);
		/* bggFlat */
		float amount_of_visibility = 10.73f;
		main_color = new Color (0.0f / 255.0f, 49.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		this.bgFlat.SetFloat ("_amount_of_visibility", amount_of_visibility);
		this.bgFlat.SetColor ("_maincolor", main_color);
		/* forGround */
		diff_amount = 1.02f;
		emiss_amount = 2.64f;
		emiss_color = new Color (255.0f / 255.0f, 246.0f / 255.0f, 192.0f / 255.0f, 1.0f);
		main_color_t = new Color (103.0f / 255.0f, 207.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		this.forGround.SetFloat ("_diff_amount", diff_amount);
		this.forGround.SetFloat ("_emiss_amount", emiss_amount);
		this.forGround.SetColor ("_emiss_color", emiss_color);
		this.forGround.SetColor ("_main_color", main_color_t);
		/* cloud */
		main_color = new Color (103.0f / 255.0f, 194.0f / 255.0f, 255.0f / 255.0f, 1.0f);
		this.cloud.SetColor ("_main_color", main_color);
	}

	/// <summary>
	/// Names are exact lower-case matches, one for each ColorTheme value, so "Red" or an unknown
	/// name changes neither currentColor nor any material. currentColor is assigned before the
	/// preset method writes the materials.
	/// </summary>
	public void ChangeColorTheme (string color) {
				if (color =="red") {
						currentColor = ColorTheme.RED;
						changeColorToRed ();
				} else if (color == "blue") {
						currentColor = ColorTheme.BLUE;
						changeColorToBlue ();
				} else if (color == "green") {
						currentColor = ColorTheme.GREEN;
						changeColorToGreen ();
				} else if (color == "purple") {
						currentColor = ColorTheme.PURPLE;
						changeColorToPurple ();
				} else if (color == "dark") {
						currentColor = ColorTheme.DARK;
						changeColorToDarkCity();
				} else if (color == "yellow") {
						currentColor = ColorTheme.YELLOW;
						changeColorToYellow ();
				} else if (color == "pink") {
					currentColor = ColorTheme.PINK;
					changeColorToPink();
				} else if (color == "puregreen") {
					currentColor = ColorTheme.PUREGREEN;
					changeColorToPureGreen();
				} else if (color == "darkblue") {
					currentColor = ColorTheme.DARKBLUE;
					changeColorToDarkBlue();
				}
		}

	public void changeLightAnimationSpeed(string value) {
		// Three separate checks on one cityBox float, of which at most one can match: "slow" gives
		// 1, "med" 2 and "fast" 3. Any other string leaves the speed as it was, and theme changes
		// do not reset it.
		if (value ==  "slow") {
			cityBox.SetFloat("_speed_of_light", 1.0f);
		}
		if(value == "med") {
			cityBox.SetFloat("_speed_of_light", 2.0f);
		}
		if(value == "fast") {
			cityBox.SetFloat("_speed_of_light", 3.0f);
		}
	}

	public void changeTrafficStat(string opt) {
		// The option string is passed unchanged to the carMovments component on every object
		// tagged TrafficManager at call time; each such object needs that component for the call
		// to go through.
		foreach (GameObject o in GameObject.FindGameObjectsWithTag("TrafficManager")) {
			o.GetComponent<carMovments>().SetAmountOfCars(opt);
		}
	}

}
