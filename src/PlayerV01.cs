/*
 * Each frame, turns held keys into an action code and a facing, then enables the single pose
 * object that matches that pair and disables the rest. The input pass runs its checks in a fixed
 * order, and each later match overwrites SysAction, so the last matching check wins. SysFacing
 * changes only on A or D, which lets W, S, Space and key release reuse the last direction.
 * PlatfotmFly is switched on only in the frames where the fly combination is held.
 */
using UnityEngine;

/// <summary>
/// Shows one pose object per frame, picked by SysAction (what the player does) and SysFacing;
/// A objects face left, B objects right.
/// </summary>
public class PlayerV01 : MonoBehaviour {
	/// <summary>
	/// Active only in frames where Space is held together with one of W, A, S or D. It is turned
	/// off in every other frame, including frames with no key held.
	/// </summary>
	public GameObject PlatfotmFly;
	/// <summary>
	/// Facing is kept after keys are released, so stop, jump and fly poses use the last direction.
	/// </summary>
	//  0=left;
	//  1=right
	int SysFacing;
	int SysAction;
	//0=none
	//1=go
	//2=jump
	//3=fly
	//4=run
	public GameObject stopObjectA;
	public GameObject stopObjectB;
	public GameObject goObjectA;
	public GameObject goObjectB;
	public GameObject jumpObjectA;
	public GameObject jumpObjectB;
	public GameObject downObjectA;
	public GameObject downObjectB;
	public GameObject runObjectA;
	public GameObject runObjectB;
	public GameObject flyObjectA;
	public GameObject flyObjectB;
	public GameObject runFlyObjectA;
	public GameObject runFlyObjectB;

	// Use this for initialization
	void Start () {
		// The script starts in the left-facing stop pose, which shows stopObjectA until some key
		// is pressed.
		SysFacing = 0;
		SysAction = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// If only a key that none of the checks below handle is held, SysAction keeps last frame's
		// value and the pose stays as it was.
		if (Input.anyKey) {
			// The grouped terms all need A, so the whole test is simply "A is held"; Shift turns
			// the walk into a run.
			if (Input.GetKey (KeyCode.A) || ((Input.GetKey (KeyCode.A) && Input.GetKey (KeyCode.W)) || (Input.GetKey (KeyCode.A) && Input.GetKey (KeyCode.S)))) {
				SysAction = 1;
				SysFacing = 0;
				if (Input.GetKey (KeyCode.LeftShift)) {
					SysAction = 4;
					SysFacing = 0;
				}
			}
			// Checked after A, so with both held this would face right, but the next check then
			// restores left.
			if (Input.GetKey (KeyCode.D) || ((Input.GetKey (KeyCode.D) && Input.GetKey (KeyCode.W)) || (Input.GetKey (KeyCode.D) && Input.GetKey (KeyCode.S)))) {
				SysAction = 1;
				SysFacing = 1;
				if (Input.GetKey (KeyCode.LeftShift)) {
					SysAction = 4;
					SysFacing = 1;
				}
			}
			// With both A and D held, facing left wins. For example, A+D+Shift gives SysAction 4
			// and SysFacing 0, which shows runObjectA.
			if (Input.GetKey (KeyCode.A) && Input.GetKey (KeyCode.D)) {
				SysAction = 1;
				SysFacing = 0;
				if (Input.GetKey (KeyCode.LeftShift)) {
					SysAction = 4;
					SysFacing = 0;
				}
			}
			// Both facing branches set the same values, so W alone gives go (1), or run (4) with
			// Shift, in the last facing. For example, after D was held, W shows goObjectB.
			if (Input.GetKey (KeyCode.W)) {
				if (SysFacing == 0) {
					SysAction = 1;
					if (Input.GetKey (KeyCode.LeftShift)) {
						SysAction = 4;
					}
				}
				if (SysFacing == 1) {
					SysAction = 1;
					if (Input.GetKey (KeyCode.LeftShift)) {
						SysAction = 4;
					}
				}
			}
			// The same rule as W: S gives go or run without changing facing.
			if (Input.GetKey (KeyCode.S)) {
				if (SysFacing == 0) {
					SysAction = 1;
					if (Input.GetKey (KeyCode.LeftShift)) {
						SysAction = 4;
					}
				}
				if (SysFacing == 1) {
					SysAction = 1;
					if (Input.GetKey (KeyCode.LeftShift)) {
						SysAction = 4;
					}
				}
			}
			// Space alone gives jump (2), but Shift changes it to run (4). Space+Shift with no
			// direction key therefore shows the run pose in the last facing.
			if (Input.GetKey (KeyCode.Space)) {
				if (SysFacing == 0) {
					SysAction = 2;
					if (Input.GetKey (KeyCode.LeftShift)) {
						SysAction = 4;
					}
				}
				if (SysFacing == 1) {
					SysAction = 2;
					if (Input.GetKey (KeyCode.LeftShift)) {
						SysAction = 4;
					}
				}
			}
			// && binds before ||, so this is Space paired with any of A, S, D or W. Fly overrides
			// jump and run, Shift included; e.g. Space+D gives SysAction 3 with SysFacing 1, showing
			// flyObjectB.
			if (Input.GetKey (KeyCode.Space) && Input.GetKey (KeyCode.A) || (Input.GetKey (KeyCode.Space) && Input.GetKey (KeyCode.S) || (Input.GetKey (KeyCode.Space) && Input.GetKey (KeyCode.D) || Input.GetKey (KeyCode.Space) && Input.GetKey (KeyCode.W)))) {
				SysAction = 3;
				// Since this check runs last, fly (3) replaces any go, run or jump value set
				// above, so Space+D+Shift still flies.
				PlatfotmFly.SetActive (true);
			} else {
				PlatfotmFly.SetActive (false);
			}
		} else {
			// With nothing held, the action falls back to stop while facing is kept. Releasing D
			// after walking right shows stopObjectB.
			SysAction = 0;
			PlatfotmFly.SetActive (false);

		}


		// Each pose block below writes all fourteen objects, turning on only the one for its
		// action and facing. One block matches per frame as long as SysAction is 0 to 4 and
		// SysFacing is 0 or 1.
		if (SysAction == 0 && SysFacing == 0) {
			stopObjectA.SetActive (true);
			stopObjectB.SetActive (false);
			goObjectA.SetActive (false);
			goObjectB.SetActive (false);
			jumpObjectA.SetActive (false);
			jumpObjectB.SetActive (false);
			downObjectA.SetActive (false);
			downObjectB.SetActive (false);
			runObjectA.SetActive (false);
			runObjectB.SetActive (false);
			flyObjectA.SetActive (false);
			flyObjectB.SetActive (false);
			runFlyObjectA.SetActive (false);
			runFlyObjectB.SetActive (false);
		}
		if (SysAction == 0 && SysFacing == 1) {
			stopObjectA.SetActive (false);
			stopObjectB.SetActive (true);
			goObjectA.SetActive (false);
			goObjectB.SetActive (false);
			jumpObjectA.SetActive (false);
			jumpObjectB.SetActive (false);
			downObjectA.SetActive (false);
			downObjectB.SetActive (false);
			runObjectA.SetActive (false);
			runObjectB.SetActive (false);
			flyObjectA.SetActive (false);
			flyObjectB.SetActive (false);
			runFlyObjectA.SetActive (false);
			runFlyObjectB.SetActive (false);
		}
		if (SysAction == 1 && SysFacing == 0) {
			stopObjectA.SetActive (false);
			stopObjectB.SetActive (false);
			goObjectA.SetActive (true);
			goObjectB.SetActive (false);
			jumpObjectA.SetActive (false);
			jumpObjectB.SetActive (false);
			downObjectA.SetActive (false);
			downObjectB.SetActive (false);
			runObjectA.SetActive (false);
			runObjectB.SetActive (false);
			flyObjectA.SetActive (false);
			flyObjectB.SetActive (false);
			runFlyObjectA.SetActive (false);
			runFlyObjectB.SetActive (false);
		}
		if (SysAction == 1 && SysFacing == 1) {
			stopObjectA.SetActive (false);
			stopObjectB.SetActive (false);
			goObjectA.SetActive (false);
			goObjectB.SetActive (true);
			jumpObjectA.SetActive (false);
			jumpObjectB.SetActive (false);
			downObjectA.SetActive (false);
			downObjectB.SetActive (false);
			runObjectA.SetActive (false);
			runObjectB.SetActive (false);
			flyObjectA.SetActive (false);
			flyObjectB.SetActive (false);
			runFlyObjectA.SetActive (false);
			runFlyObjectB.SetActive (false);
		}
		// Jump facing left: Space held after facing left gives SysAction 2 with SysFacing 0, which
		// enables jumpObjectA.
		if (SysAction == 2 && SysFacing == 0) {
			stopObjectA.SetActive (false);
			stopObjectB.SetActive (false);
			goObjectA.SetActive (false);
			goObjectB.SetActive (false);
			jumpObjectA.SetActive (true);
			jumpObjectB.SetActive (false);
			downObjectA.SetActive (false);
			downObjectB.SetActive (false);
			runObjectA.SetActive (false);
			runObjectB.SetActive (false);
			flyObjectA.SetActive (false);
			flyObjectB.SetActive (false);
			runFlyObjectA.SetActive (false);
			runFlyObjectB.SetActive (false);
		}
		if (SysAction == 2 && SysFacing == 1) {
			stopObjectA.SetActive (false);
			stopObjectB.SetActive (false);
			goObjectA.SetActive (false);
			goObjectB.SetActive (false);
			jumpObjectA.SetActive (false);
			jumpObjectB.SetActive (true);
			downObjectA.SetActive (false);
			downObjectB.SetActive (false);
			runObjectA.SetActive (false);
			runObjectB.SetActive (false);
			flyObjectA.SetActive (false);
			flyObjectB.SetActive (false);
			runFlyObjectA.SetActive (false);
			runFlyObjectB.SetActive (false);
		}
		// Fly facing left: Space+A sets facing 0 and then action 3, so flyObjectA shows and
		// PlatfotmFly is on.
		if (SysAction == 3 && SysFacing == 0) {
			stopObjectA.SetActive (false);
			stopObjectB.SetActive (false);
			goObjectA.SetActive (false);
			goObjectB.SetActive (false);
			jumpObjectA.SetActive (false);
			jumpObjectB.SetActive (false);
			downObjectA.SetActive (false);
			downObjectB.SetActive (false);
			runObjectA.SetActive (false);
			runObjectB.SetActive (false);
			flyObjectA.SetActive (true);
			flyObjectB.SetActive (false);
			runFlyObjectA.SetActive (false);
			runFlyObjectB.SetActive (false);
		}

		if (SysAction == 3 && SysFacing == 1) {
			stopObjectA.SetActive (false);
			stopObjectB.SetActive (false);
			goObjectA.SetActive (false);
			goObjectB.SetActive (false);
			jumpObjectA.SetActive (false);
			jumpObjectB.SetActive (false);
			downObjectA.SetActive (false);
			downObjectB.SetActive (false);
			runObjectA.SetActive (false);
			runObjectB.SetActive (false);
			flyObjectA.SetActive (false);
			flyObjectB.SetActive (true);
			runFlyObjectA.SetActive (false);
			runFlyObjectB.SetActive (false);
		}

		// Run: e.g. A+Shift gives SysAction 4 with SysFacing 0, showing runObjectA.
		if (SysAction == 4 && SysFacing == 0) {
			stopObjectA.SetActive (false);
			stopObjectB.SetActive (false);
			goObjectA.SetActive (false);
			goObjectB.SetActive (false);
			jumpObjectA.SetActive (false);
			jumpObjectB.SetActive (false);
			downObjectA.SetActive (false);
			downObjectB.SetActive (false);
			runObjectA.SetActive (true);
			runObjectB.SetActive (false);
			flyObjectA.SetActive (false);
			flyObjectB.SetActive (false);
			runFlyObjectA.SetActive (false);
			runFlyObjectB.SetActive (false);
		}
		// Run facing right: D+Shift gives SysAction 4 with SysFacing 1, which shows runObjectB.
		if (SysAction == 4 && SysFacing == 1) {
			stopObjectA.SetActive (false);
			stopObjectB.SetActive (false);
			goObjectA.SetActive (false);
			goObjectB.SetActive (false);
			jumpObjectA.SetActive (false);
			jumpObjectB.SetActive (false);
			downObjectA.SetActive (false);
			downObjectB.SetActive (false);
			runObjectA.SetActive (false);
			runObjectB.SetActive (true);
			flyObjectA.SetActive (false);
			flyObjectB.SetActive (false);
			runFlyObjectA.SetActive (false);
			runFlyObjectB.SetActive (false);
		}
	}
}		
