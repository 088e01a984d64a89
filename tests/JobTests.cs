/*
 * Each test runs a named script through Host.Run, exactly as the start command does, and compares
 * the printed lines with the expected ones. Run sends standard output into a string so that it
 * catches both the frame lines and the Debug.Log lines. Presses builds key input in which each
 * press is followed by a blank frame. The Host constructor calls Engine.Reset, so each test begins
 * with a fresh scene and level -1.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// The engine's state is one per process, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each job of shared/JOBS.md run through the host as the start command runs it.</summary>
public class JobTests
{
	/// <summary>Runs the script on typed lines and gives back the printed frame and Debug.Log lines.</summary>
	static string[] Run (string script, params string[] lines)
	{
		var output = new StringWriter ();
		// Debug.Log and Host.Run both write through Console, so this one writer collects both
		// kinds of line in the order they are written.
		Console.SetOut (output);
		// Each typed line gets its own newline so that ReadLine returns blank lines as frames with
		// no key held.
		Host.Run (script, new StringReader (string.Concat (lines.Select (l => l + "\n"))));
		// Splitting on '\n' with empty entries removed keeps the blank typed lines as frames,
		// because each frame prints a non-empty "frame N:" line.
		return output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>A frame with no key, then the key pressed and let go the given number of times.</summary>
	static string[] Presses (string key, int count)
	{
		// Input.GetKeyDown is true only when a key is held and was not held in the previous frame,
		// so the blank frames split one press from the next. For example, ("Return", 2) gives "",
		// "Return", "", "Return", "".
		return new[] { "" }.Concat (Enumerable.Repeat (new[] { key, "" }, count).SelectMany (p => p)).ToArray ();
	}

	[Fact]
	public void FirstDialogueStepsOnEnterAndGivesControlBack ()
	{
		// Five presses make 11 lines, so the hit on Player1 is frame 12, and frames[9] is the
		// frame with the fifth press.
		var frames = Run ("DialogueSequencer", Presses ("Return", 5).Append ("hit Player1").ToArray ());
		Assert.Equal ("frame 1: CANVAS Pinki_Skin StepMarker1 DialogueOne Camera1 PinkiLineOne level -1", frames[0]);
		Assert.Equal ("frame 2: CANVAS Pinki_Skin StepMarker2 DialogueOne Camera1 PinkiLineOne level -1", frames[1]);
		Assert.Equal ("frame 4: CANVAS Twali_Skin StepMarker3 DialogueOne Camera1 PinkiLineOne level -1", frames[3]);
		Assert.Equal ("frame 10: CANVAS Player1 Twali_Skin StepMarker5 EndingObject level -1", frames[9]);
		Assert.Equal ("frame 12: CANVAS Player1 Twali_Skin StepMarker5 EndingObject _Catscen level -1", frames[11]);
	}

	[Fact]
	public void FirstDialogueIgnoresOtherCollisionsAndPressesAfterTheLastStep ()
	{
		// Seven presses make 15 lines, so the hit on Camera1 is frame 16.
		var frames = Run ("DialogueSequencer", Presses ("Return", 7).Append ("hit Camera1").ToArray ());
		Assert.Equal ("frame 16: CANVAS Player1 Twali_Skin StepMarker5 EndingObject level -1", frames[15]);
	}

	[Fact]
	public void ChapterTwoStepsToItsFinalObject ()
	{
		var frames = Run ("ChapterTwoSequencer", Presses ("Return", 3));
		Assert.Equal ("frame 1: Pinki_Skin StepMarker1 DialogueTwo Camera2 PinkiLineOne TwaliLineOne level -1", frames[0]);
		Assert.Equal ("frame 2: Pinki_Skin StepMarker2 DialogueTwo Camera2 PinkiLineOne TwaliLineOne level -1", frames[1]);
		Assert.Equal ("frame 4: Twali_Skin StepMarker3 DialogueTwo Camera2 PinkiLineTwo TwaliLineOne level -1", frames[3]);
		Assert.Equal ("frame 6: Twali_Skin StepMarker3 Camera3 TwaliLineTwo FinalObject level -1", frames[5]);
	}

	[Fact]
	public void ChapterTwoKeepsStepThreeOnLaterPresses ()
	{
		var frames = Run ("ChapterTwoSequencer", Presses ("Return", 6));
		Assert.Equal ("frame 12: Twali_Skin StepMarker3 Camera3 TwaliLineTwo FinalObject level -1", frames[11]);
		// Frame 13 is the blank frame after the sixth press; its line must match frame 12.
		Assert.Equal ("frame 13: Twali_Skin StepMarker3 Camera3 TwaliLineTwo FinalObject level -1", frames[12]);
	}

	[Fact]
	public void LoadingScreenShowsProgressUntilTheSceneIsLoaded ()
	{
		// Each frame, AsyncOperation.Advance adds 0.225 to progress until progress reaches 0.9.
		// Here it reaches 0.9 at the end of frame 5, so the frame 6 advance marks the load done
		// and sets the level to 2. The invariant culture set in Host.Run prints "0.25" with a dot.
		Assert.Equal (new[] {
			"frame 1: slider=0 progressText=\"\" level -1",
			"frame 2: loadingScreen slider=0 progressText=\"0%\" level -1",
			"frame 3: loadingScreen slider=0.25 progressText=\"25%\" level -1",
			"frame 4: loadingScreen slider=0.5 progressText=\"50%\" level -1",
			"frame 5: loadingScreen slider=0.74999994 progressText=\"74.99999%\" level -1",
			"frame 6: loadingScreen slider=1 progressText=\"100%\" level 2",
		}, Run ("LevelLoader", "", "call LoadLevel 2", "", "", "", ""));
	}

	[Fact]
	public void LoadGameLogsThePercentUntilLevelThreeIsLoaded ()
	{
		// Debug.Log writes as soon as it is called, so each logged percent comes before the line
		// of the frame that logged it.
		Assert.Equal (new[] { "0", "frame 1: level -1", "22", "frame 2: level -1", "45", "frame 3: level -1",
			"67", "frame 4: level -1", "90", "frame 5: level 3", "frame 6: level 3" }, Run ("LoadGame", "", "", "", "", "", ""));
	}

	[Fact]
	public void MenuLoadLogsThePercentUntilLevelOneIsLoaded ()
	{
		var frames = Run ("MenuLoad", "", "", "", "", "");
		Assert.Equal (new[] { "0", "22", "45", "67", "90" }, frames.Where (f => !f.StartsWith ("frame")));
		// Skip(7) drops the lines that come before frame 4, whatever mix of logged and frame lines
		// they are.
		Assert.Equal (new[] { "frame 4: level -1", "frame 5: level 1" }, frames.Skip (7).Where (f => f.StartsWith ("frame")));
	}

	[Fact]
	public void EscapeShowsThePauseMenuAndExitLoadsTheFirstScene ()
	{
		// "call OnExit" has no number after it, so SendMessage passes null as its value.
		Assert.Equal (new[] { "frame 1: level -1", "frame 2: Gmenu level -1", "frame 3: Gmenu level 0" }, Run ("MenuEsc", "", "Escape", "call OnExit"));
	}

	[Fact]
	public void SecondEscapeAndResumeHideThePauseMenu ()
	{
		// The presses fall on frames 2, 4 and 6, and OnResume is called on frame 8.
		var frames = Run ("MenuEsc", Presses ("Escape", 3).Append ("call OnResume").ToArray ());
		Assert.Equal ("frame 5: level -1", frames[4]);
		Assert.Equal ("frame 6: Gmenu level -1", frames[5]);
		Assert.Equal ("frame 8: level -1", frames[7]);
	}

	[Fact]
	public void PlayerControlirDrivesTheAnimatorFromAxesAndShift ()
	{
		// Input.GetAxis gives Horizontal as D minus A and Vertical as W minus S, so "S A" makes
		// both axes -1.
		Assert.Equal (new[] { "frame 1: B=1 NF=0 level -1", "frame 2: B=-1 NF=-1 level -1", "frame 3: B=0 NF=1 level -1",
			"frame 4: B=0 NF=0 NV=False level -1" }, Run ("PlayerControlir", "W", "S A", "D LeftShift", ""));
	}

	[Fact]
	public void PlayerControlirNotSPASetsNFWhileADirectionIsHeld ()
	{
		Assert.Equal (new[] { "frame 1: NF=1 level -1", "frame 2: NF=0 level -1" }, Run ("PlayerControlirNotSPA", "D", ""));
	}

	[Fact]
	public void PlayerControlirNotSPAKeepsNFForAnUnrelatedKey ()
	{
		// Tab is not one of the axis keys, so both axis values are 0 on each frame with Tab held.
		Assert.Equal (new[] { "frame 1: NF=1 level -1", "frame 2: NF=1 level -1", "frame 3: NF=0 level -1", "frame 4: NF=0 level -1" },
			Run ("PlayerControlirNotSPA", "W", "Tab", "", "Tab"));
	}

	[Fact]
	public void PlayerV01ShowsOnePoseForTheKeysHeld ()
	{
		Assert.Equal (new[] { "frame 1: stopObjectA level -1", "frame 2: goObjectA level -1", "frame 3: goObjectB level -1",
			"frame 4: runObjectB level -1", "frame 5: stopObjectB level -1", "frame 6: jumpObjectB level -1",
			"frame 7: PlatfotmFly flyObjectA level -1" }, Run ("PlayerV01", "", "A", "D", "D LeftShift", "", "Space", "Space A"));
	}

	[Fact]
	public void PlayerV01RunsOnShiftSpaceFacesLeftOnBothAndDropsThePlatform ()
	{
		Assert.Equal (new[] { "frame 1: runObjectA level -1", "frame 2: goObjectA level -1", "frame 3: goObjectB level -1",
			"frame 4: PlatfotmFly flyObjectB level -1", "frame 5: goObjectB level -1" },
			Run ("PlayerV01", "Space LeftShift", "A D", "D", "Space D", "D"));
	}

	[Fact]
	public void QuitOnEnterKeyLoadsTheFirstScene ()
	{
		Assert.Equal (new[] { "frame 1: level -1", "frame 2: level 0" }, Run ("QuitOnEnterKey", "", "Return"));
	}

	[Fact]
	public void StartupLoaderLoadsLevelFour ()
	{
		// Start runs on the first frame, before the output is printed, so the level is already 4
		// on frame 1.
		Assert.Equal (new[] { "frame 1: level 4" }, Run ("StartupLoader", ""));
	}
}
