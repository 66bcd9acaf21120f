/// <summary>
/// Something the ghost can possess; GhostSensor finds it on the objects it touches.
/// </summary>
public interface IInfestable
{
	bool CanBeInfested();
	void Infest();
	bool PopupShown();
	void ShowPopup();
}
