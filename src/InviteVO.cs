/// <summary>
/// Holds a team id and nick pair, both starting as empty strings.
/// </summary>
public class InviteVO {
	public string teamId = string.Empty;
	public string nick = string.Empty;

	public InviteVO() {
	}
}
