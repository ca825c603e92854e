/// <summary>
/// Names the two kinds a bullet can be.
/// </summary>
public enum BulletType
{
    normal,
    through
}
