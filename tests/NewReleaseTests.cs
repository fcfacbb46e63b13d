/*
 * Checks the new-release dialog built from GameServer.DataFile. It opens between 6.4 and 6.6
 * seconds after start, with a title, text and buttons in the system language. Yes opens the
 * release page and No opens nothing. There is no dialog without an OK flag, and escapes in the
 * reply reach the message decoded.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The new-release dialog from the game server, through the server stand-in.</summary>
public class NewReleaseTests : PlayTest
{
	[Fact]
	public void DialogInTheSystemLanguageOpensTheRelease()
	{
		Start("Japanese", "Android");
		Play("wait 6.4");
		Assert.False(DialogManager.Instance.IsOpen);
		Play("wait 0.2");
		Assert.Equal("新作のお知らせ", DialogManager.Instance.Title);
		Assert.Contains("[Dialog] 新作のお知らせ | 新しい脱出ゲームを公開しました。遊んでみませんか？ | [見てみる] [あとで]", Engine.Log);
		Play("answer yes");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.newrelease", LastURL);
	}

	[Fact]
	public void NoAnswerOpensNothing()
	{
		Start(platform: "IPhonePlayer");
		Play("wait 7");
		Assert.Equal("New release", DialogManager.Instance.Title);
		Play("answer no");
		Assert.Null(LastURL);
		Assert.False(DialogManager.Instance.IsOpen);
	}

	/// <summary>A start on Android with the server answering <paramref name="reply"/>, played until the dialog is due.</summary>
	void PlayWithTheServerReplying(string reply)
	{
		// The data file is swapped for a temporary copy only for the start. The finally block
		// restores the path and deletes the copy even if the start fails, so later tests read the
		// usual file.
		string data = GameServer.DataFile;
		string other = Path.Combine(Path.GetTempPath(), "server-" + System.Guid.NewGuid().ToString("N") + ".json");
		File.WriteAllText(other, reply);
		GameServer.DataFile = other;
		try
		{
			Start(platform: "Android");
			Play("wait 7");
		}
		finally
		{
			GameServer.DataFile = data;
			File.Delete(other);
		}
	}

	[Theory]
	[InlineData("\"NG\"")]
	[InlineData(null)]
	public void NoDialogWithoutAnOKFlag(string flag)
	{
		// The NG reply still parses, so the dialog's log line appears without a dialog. An empty
		// reply logs nothing and opens no dialog.
		PlayWithTheServerReplying(flag == null ? "" : File.ReadAllText(GameServer.DataFile).Replace("\"OK\"", flag));
		Assert.False(DialogManager.Instance.IsOpen);
		Assert.Equal(flag != null, Engine.Log.Contains("最新作ページに飛ぶダイアログ表示"));
	}

	[Fact]
	public void EscapedQuotesInTheReplyReachTheDialog()
	{
		PlayWithTheServerReplying(File.ReadAllText(GameServer.DataFile).Replace("A new escape game", "A new \\\"escape\\\" game \\u2728"));
		Assert.Equal("A new \"escape\" game \u2728 is out. Would you like to try it?", DialogManager.Instance.Message);
	}
}
