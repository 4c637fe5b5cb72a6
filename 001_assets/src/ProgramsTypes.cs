/// <summary>
/// The kinds of program; nothing is the first value, zero.
/// </summary>
public enum ProgramsTypes { nothing, mataelita, firewall, reboot, diffvirt, cloneaelita }
