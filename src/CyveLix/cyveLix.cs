namespace cyveLix
{
    /// <summary>
    /// MainForm holds a field of this type and calls nothing on it.
    /// </summary>
    public class test
    {
    }
}
