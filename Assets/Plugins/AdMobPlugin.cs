/*
 * Enums for ad size, horizontal and vertical placement, orientation, targeting gender and birth
 * month, and mockup style; no member has an explicit value, so each member's value is its
 * zero-based position.
 */
using UnityEngine;

public enum AdSize {
  BANNER,
  IAB_MRECT,
  IAB_BANNER,
  IAB_LEADERBOARD,
  SMART_BANNER
};

public enum AdHorizontalPosition {
  CENTER_HORIZONTAL,
  LEFT,
  RIGHT
};

public enum AdVerticalPosition {
  CENTER_VERTICAL,
  TOP,
  BOTTOM
};

public enum AdOrientation {
  HORIZONTAL,
  VERTICAL
};

public enum AdGender {
  UNKNOWN,
  MALE,
  FEMALE
};

public enum AdMonth {
  JANUARY,
  FEBRUARY,
  MARCH,
  APRIL,
  MAY,
  JUNE,
  JULY,
  AUGUST,
  SEPTEMBER,
  OCTOBER,
  NOVEMBER,
  DECEMBER
};

public enum AdMockupStyle {
  DARK,
  LIGHT,
};
