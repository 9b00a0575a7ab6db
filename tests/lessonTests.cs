/*
 * Drives the lesson only through lessonScene.command, as the host program does, then reads the
 * outcome back from the scene's objects: titles and texts, button alphas, panel activity, camera
 * flags and positions. Navigation, the knowledge check, the animation and both toggles each get a
 * test, and an answer click on the opening screen checks the hidden-button message.
 */
using System;
using UnityEngine;
using Xunit;

// The stand-in's scene is global, as Unity's is, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new scene, built and started as the host program does, and gives it
/// the host program's commands.
/// </summary>
public class lessonTests {
	/// <summary>
	/// xUnit makes a new instance of the class for each test, so this initializer builds a fresh
	/// lessonScene per test, and its ClearScene call drops the previous test's objects from the
	/// shared scene.
	/// </summary>
	readonly lessonScene scene = new lessonScene();

	/// <summary>
	/// The strings that command returns are dropped, so a hidden or unknown command does not fail
	/// the test by itself; each test checks the resulting state instead.
	/// </summary>
	void run(params string[] commands) {
		foreach (string command in commands) {
			scene.command(command);
		}
	}

	contentList content() {
		return (contentList)scene.find("contentCanvas").GetComponent(typeof(contentList));
	}

	/// <summary>
	/// Alphas come back in the order first, previous, next, last, matching the expected arrays
	/// below, where 0.2 marks a dimmed button and 1 a full one.
	/// </summary>
	float[] alphas() {
		return Array.ConvertAll(new[] { "firstButton", "previousButton", "nextButton", "lastButton" },
			name => ((CanvasRenderer)scene.find(name).GetComponent(typeof(CanvasRenderer))).GetAlpha());
	}

	Vector3 position(string name) {
		return scene.find(name).transform.position;
	}

	/// <summary>
	/// Each axis must match within 0.01, which absorbs float error from the quaternion turns.
	/// </summary>
	static void near(Vector3 expected, Vector3 actual) {
		Assert.Equal(expected.x, actual.x, 0.01f);
		Assert.Equal(expected.y, actual.y, 0.01f);
		Assert.Equal(expected.z, actual.z, 0.01f);
	}

	[Fact]
	public void openingShowsScreenOneWithFirstAndPreviousDimmed() {
		Assert.Equal(1, content().contentIndex);
		Assert.Equal("Lunar Phase", scene.text("titleText"));
		Assert.StartsWith("The lunar phase or phase of the moon", scene.text("contentText"));
		Assert.Equal(new[] { 0.2f, 0.2f, 1f, 1f }, alphas());
	}

	[Fact]
	public void nextAndPreviousStepThroughTheEightScreensAndStopAtTheEnds() {
		run("next", "next", "next", "next", "next", "next", "next", "next");
		Assert.Equal(8, content().contentIndex);
		Assert.Equal("Creative Commons Deed", scene.text("titleText"));
		Assert.Equal(new[] { 1f, 1f, 0.2f, 0.2f }, alphas());

		run("previous", "previous", "previous");
		Assert.Equal("Calculating Phase", scene.text("titleText"));
		Assert.Equal(new[] { 1f, 1f, 1f, 1f }, alphas());

		run("previous", "previous", "previous", "previous", "previous");
		Assert.Equal(1, content().contentIndex);
		Assert.Equal(new[] { 0.2f, 0.2f, 1f, 1f }, alphas());
	}

	[Fact]
	public void lastAndFirstJumpToTheEnds() {
		run("last");
		Assert.Equal("Creative Commons Deed", scene.text("titleText"));
		Assert.Equal(new[] { 1f, 1f, 0.2f, 0.2f }, alphas());

		run("first");
		Assert.Equal("Lunar Phase", scene.text("titleText"));
		Assert.Equal(new[] { 0.2f, 0.2f, 1f, 1f }, alphas());
	}

	[Fact]
	public void eachAnswerOfTheKnowledgeCheckShowsItsFeedback() {
		run("next", "next", "next");
		Assert.Equal("Knowledge Check", scene.text("titleText"));
		string[] answers = { "A", "B", "C", "D" };
		// Options 1 to 4 pair with the A to D commands through answers[option - 1].
		for (int option = 1; option <= 4; option++) {
			run(answers[option - 1]);
			Assert.Equal((string)content().multipleChoiceFeedbackHash[option], scene.text("feedbackText"));
		}
		run("C");
		Assert.StartsWith("Yes!", scene.text("feedbackText"));
	}

	[Fact]
	public void theMoonAndItsCameraOrbitTheSpinningEarth() {
		// An eighth of a second: the Moon and its camera go 3 degrees round, the Earth 90.
		run("wait 0.125");
		// wait 0.125 runs ceil(0.125 * 60) = 8 frames of 1/64 s each; the expected points are 3
		// degrees round, so about (9.99, 0, 0.52) for the moon and (6.99, 0, 0.37) for its camera.
		float cos = (float)Math.Cos(3 * Math.PI / 180), sin = (float)Math.Sin(3 * Math.PI / 180);
		near(new Vector3(10 * cos, 0, 10 * sin), position("moon"));
		near(new Vector3(7 * cos, 0, 7 * sin), position("moonFace"));
		near(new Vector3(1, 0, 0), scene.earthFront());
	}

	[Fact]
	public void theSpeedTogglePausesAndResumesTheAnimation() {
		// A whole second, 60 frames, passes while paused, so the starting positions and the
		// Earth's front (0,0,1) must be unchanged.
		run("speed", "wait 1");
		Assert.Equal(">", scene.text("speedToggle"));
		near(new Vector3(10, 0, 0), position("moon"));
		near(new Vector3(7, 0, 0), position("moonFace"));
		near(new Vector3(0, 0, 1), scene.earthFront());

		run("speed", "wait 0.125");
		Assert.Equal("||", scene.text("speedToggle"));
		// 10 sin 3° is about 0.52 and 7 sin 3° about 0.37, so these bounds sit just under one
		// eighth of a second of motion.
		Assert.True(position("moon").z > 0.5f);
		Assert.True(position("moonFace").z > 0.3f);
		near(new Vector3(1, 0, 0), scene.earthFront());
	}

	[Fact]
	public void theViewToggleSwitchesToTheTopCameraAndBack() {
		run("view");
		Assert.True(scene.find("topDown").camera.enabled);
		Assert.False(scene.find("moonFace").camera.enabled);
		Assert.Equal("top view", scene.text("viewToggle"));

		run("view");
		Assert.False(scene.find("topDown").camera.enabled);
		Assert.True(scene.find("moonFace").camera.enabled);
		Assert.Equal("face view", scene.text("viewToggle"));
	}

	[Fact]
	public void eachScreenShowsOnlyItsPanelsAndKeepsTheTitle() {
		run("next", "next");
		Assert.Equal("Phases Visual", scene.text("titleText"));
		Assert.False(scene.find("contentBackground").activeInHierarchy);
		Assert.False(scene.find("contentMultipleChoice").activeInHierarchy);

		run("next");
		Assert.True(scene.find("contentBackground").activeInHierarchy);
		Assert.True(scene.find("contentMultipleChoice").activeInHierarchy);
		Assert.Equal("", scene.text("contentText"));

		run("next");
		Assert.True(scene.find("contentBackground").activeInHierarchy);
		Assert.False(scene.find("contentMultipleChoice").activeInHierarchy);
		Assert.StartsWith("The approximate age of the moon", scene.text("contentText"));
	}

	[Fact]
	public void anAnswerCantBeClickedOffTheKnowledgeCheck() {
		// On screen 1 the answer buttons sit under an inactive parent, so activeInHierarchy is
		// false and command returns this message instead of the screen.
		Assert.Equal("buttonResponseC is hidden, so it can't be clicked", scene.command("C"));
		Assert.Equal("", scene.text("feedbackText"));
	}
}
