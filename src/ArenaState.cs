/// <summary>
/// MENU before a round (the snake roams behind the menus), LIVE while it is played, END while it
/// ends.
/// </summary>
public enum ArenaState {
	MENU,
	LIVE,
	END
}
