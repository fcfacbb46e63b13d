// Stand-in for the native dialog plug-in (not the plug-in itself): it prints the dialog and waits
// for the player's answer (Answer), then calls the script back with it.
using System;
using UnityEngine;

public class DialogManager
{
	public static DialogManager Instance { get; } = new DialogManager();

	string yesLabel = "Yes", noLabel = "No", closeLabel = "Close";
	Action<bool> callback;

	public string Title { get; private set; }
	public string Message { get; private set; }
	public bool IsOpen { get { return callback != null; } }

	public void SetLabel(string decide, string cancel, string close)
	{
		yesLabel = decide;
		noLabel = cancel;
		closeLabel = close;
	}

	public void ShowSelectDialog(string title, string message, Action<bool> del)
	{
		Open(title, message, del, "[" + yesLabel + "] [" + noLabel + "]");
	}

	public void ShowSubmitDialog(string title, string message, Action<bool> del)
	{
		Open(title, message, del, "[" + closeLabel + "]");
	}

	void Open(string title, string message, Action<bool> del, string buttons)
	{
		Title = title;
		Message = message;
		callback = del;
		Engine.Print("[Dialog] " + title + " | " + message + " | " + buttons);
	}

	/// <summary>Presses a button of the open dialog: true for yes (or the close button), false for no.</summary>
	public bool Answer(bool yes)
	{
		if (callback == null) return false;
		Action<bool> del = callback;
		callback = null;
		Engine.Print("[Dialog] answered " + (yes ? "yes" : "no"));
		del(yes);
		return true;
	}

	/// <summary>Closes any dialog without an answer: a fresh start.</summary>
	public void Reset()
	{
		callback = null;
		SetLabel("Yes", "No", "Close");
	}
}
