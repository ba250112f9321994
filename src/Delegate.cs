namespace Cobweb.GeneralInstaller
{
    /// <summary>
    /// 版本检测结果
    /// </summary>
    public delegate void DelVersionCheck(bool hasNewVersion, string oldVersion, string newVersion);
    /// <summary>
    /// 开始下载
    /// </summary>
    public delegate void DelStartDownloadInstallPkg(string url);
    /// <summary>
    /// 开始安装
    /// </summary>
    public delegate void DelStartInstall();
    /// <summary>
    /// 下载结果
    /// </summary>
    public delegate void DelDownloadInstallPkgResult(bool isDone);
    /// <summary>
    /// 安装结束
    /// </summary>
    public delegate void DelInstallFinished();
    /// <summary>
    /// 错误
    /// </summary>
    /// <param name="strErr"></param>
    public delegate void DelError(string strErr);
    /// <summary>
    /// 开始获取AppDefinition
    /// </summary>
    /// <param name="url"></param>
    public delegate void DelBeginGetAppDefinition(string url);
    /// <summary>
    /// 获取AppDefinition结果
    /// </summary>
    /// <param name="isDone"></param>
    /// <param name="pkgInfo"></param>
    public delegate void DelGetAppDefinitionResult(bool isDone, AppDefinition pkgInfo);
}
