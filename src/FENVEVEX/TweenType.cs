namespace FENVEVEX
{
    /// <summary>
    /// 动画播放方式
    /// </summary>
    public enum TweenType
    {
        once,
        loop,
        pingPang
    }
}
