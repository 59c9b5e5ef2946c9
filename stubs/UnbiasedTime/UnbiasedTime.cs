// Stand-in for the UnbiasedTime plug-in, written for this project: not its code. The device clock.
using System;

public class UnbiasedTime {
	public static UnbiasedTime Instance = new UnbiasedTime();

	public DateTime Now() {
		return DateTime.Now;
	}
}
