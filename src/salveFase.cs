/// <summary>
/// What is saved of a stage: its three medals and best total.
/// </summary>
public class salveFase {
	public int C1, C2, C3, total;
}
