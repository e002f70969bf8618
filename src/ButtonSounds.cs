/// <summary>
/// Clip numbers for GlobalFunctions.PlayButtonSound. general is the plain button click; noSound is
/// the sound each win star plays. Callers also pass plain numbers for the clips after these: 2 when
/// a load is hooked and 3 for a crash.
/// </summary>
public enum ButtonSounds
{
    general = 0,
    noSound = 1
}
