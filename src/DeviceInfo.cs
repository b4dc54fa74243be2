/*
 * Keeps the session number used for request authentication, the server ID and the login time as
 * private state for one device.
 */
using System;

/// <summary>
/// 端末情報管理クラス
/// </summary>
public class DeviceInfo
{
    /// <summary>通信認証用セッション番号</summary>
    private ulong _idSession = 0;
    /// <summary>サーバーID</summary>
    private uint _idServer = 0;
    /// <summary>ログイン時刻</summary>
    private DateTime _loginTime;

    public DeviceInfo()
    {
    }
}
