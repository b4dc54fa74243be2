/*
 * Part of PanelOption: it passes leaving to the parent object by message and queues non-empty BGM
 * file lists for download.
 */
using System.Collections.Generic;

public partial class PanelOption
{
	// オプションを抜ける: 親(SeqOption)に任せる
	private void OnLeaveOption(bool playSE)
	{
		_parentObj.SendMessage("OnLeaveOption", playSE);
	}

	// 解放済みのBGMをダウンロード待ちにする(次回起動時かストーリーを読むときに落とす)
	private bool TryDownload(List<string> files)
	{
		if (files.Count == 0) return false;
		_panelDownload.AddDownload(files);
		return true;
	}
}
