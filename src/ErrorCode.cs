namespace Proto
{
    /// <summary>
    /// 错误码
    /// </summary>
    public enum ErrorCode
    {
        Success = 0,
        Failed = 1,
    }
}
