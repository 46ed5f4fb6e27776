/// <summary>
/// Sound categories, with useitem, equal to 0, as the only value.
/// </summary>
public enum SoundType {
    useitem = 0,
}
