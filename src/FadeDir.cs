/// <summary>
/// Direction for Fade01.BeginFade: Out darkens, anything else clears.
/// </summary>
public enum FadeDir {
	In,
	Out
}
