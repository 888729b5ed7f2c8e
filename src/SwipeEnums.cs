/// <summary>
/// The gesture states that the swipe controllers keep: which touch pad is held, which way the last
/// swipe went, and whether it was a tap.
/// </summary>
public enum Touchpad { None, Left, Right }

public enum Swipe { None, Up, Down, Left, Right }

public enum Tap { None, TapOn }

/// <summary>
/// The eight directions that SwipeControl reads a drag as.
/// </summary>
public enum Swipes1 { None, Up, Down, Left, Right, TopLeft, TopRight, BottomLeft, BottomRight }
