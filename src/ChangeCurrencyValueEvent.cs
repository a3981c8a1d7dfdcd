/// <summary>
/// Events raised when the hard or soft currency balance changes, for listeners that redraw it. The
/// two-int constructor marks a display-only change from a start amount to an end amount, with sound
/// on; the other constructor marks a real change, with sound optional.
/// </summary>
public class ChangeHardValueEvent : GameEvent {
	public bool isFakeMoney;
  
	public int fakeAmoutStart;
  
	public int fakeAmoutEnd;

	public bool playSound;

  public ChangeHardValueEvent(int _fakeAmountStart, int _fakeAmountEnd) {
	  isFakeMoney = true;
	  fakeAmoutStart = _fakeAmountStart;
	  fakeAmoutEnd = _fakeAmountEnd;
      playSound = true;
  }

  public ChangeHardValueEvent(bool _playSound = true) {
	  isFakeMoney = false;
      playSound = _playSound;
  }
}


public class ChangeSoftValueEvent : GameEvent {
	public bool isFakeMoney;
  
	public int fakeAmoutStart;
  
	public int fakeAmoutEnd;

	public bool playSound;

  public ChangeSoftValueEvent(int _fakeAmountStart, int _fakeAmountEnd) {
	  isFakeMoney = true;
	  fakeAmoutStart = _fakeAmountStart;
	  fakeAmoutEnd = _fakeAmountEnd;
      playSound = true;
  }

  public ChangeSoftValueEvent(bool _playSound = true) {
	  isFakeMoney = false;
      playSound = _playSound;
  }
}
