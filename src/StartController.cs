/*
 * Runs the startup screen: it shows intro nodes one at a time, then either runs the patch check
 * with a progress bar or goes straight to StartGame. Patch errors open an error box, and its retry
 * button starts the check again.
 */
using UnityEngine;

public class StartController : MonoBehaviour {
	int displayNodeIndex;
	public enum State {
		Startup,
		GameUpdating,
		StartGame,
	}

	public GameObject[] displayNodes;
	public GameObject gameUpdateNode;
	public UIProgressBar updateProgressBar;
	public GameObject errorMessageBox;
	public UILabel errorMessage;

	public bool enableGameUpdate;

	State state;

	/// <summary>
	/// Hides every intro node and the update panel, so only PlayNodes decides what appears.
	/// </summary>
	void Awake() {
		state = State.Startup;
		displayNodeIndex = 0;
		NGUITools.SetActive(gameUpdateNode, false);

		foreach (GameObject node in displayNodes) {
			node.SetActive(false);
		}
	}
	
	void Start() {
		PlayNodes();
	}
	
	void Update() {
		if (state == State.GameUpdating) {
			updateProgressBar.value = PatchManager.GetInstance().Progress;
		} else if (state == State.StartGame) {

		}
	}

	void ShowError(string message) {
		NGUITools.SetActive(errorMessageBox, true);
		errorMessage.text = message;
	}

	void OnUpdateFinished() {
		state = State.StartGame;
	}

	/// <summary>
	/// Handlers are subscribed only here, so a retry reuses the same subscriptions.
	/// </summary>
	public void OnStartupFinished() {
		if (enableGameUpdate) {
			PatchManager pm = PatchManager.GetInstance();
			pm.ErrorMessageReceived += ShowError;
			pm.DataReady += OnUpdateFinished;
			pm.CheckUpdate();

			NGUITools.SetActive(gameUpdateNode, true);
			state = State.GameUpdating;
		} else {
			state = State.StartGame;
		}
	}

	public void OnRetryButtonClicked() {
		NGUITools.SetActive(errorMessageBox, false);

		PatchManager pm = PatchManager.GetInstance();
		pm.CheckUpdate();
		state = State.GameUpdating;
	}

	public void OnQuitButtonClicked() {
		Application.Quit();
	}

	/// <summary>
	/// Each call shows the next node and advances the index. When none remain, or the list is
	/// empty, it moves on to OnStartupFinished. Earlier nodes stay active.
	/// </summary>
	public void PlayNodes() {
		if (displayNodes.Length == 0 || displayNodeIndex == displayNodes.Length) {
			OnStartupFinished();
			return;
		}

		displayNodes[displayNodeIndex].SetActive(true);
		displayNodeIndex++;
	}
}
