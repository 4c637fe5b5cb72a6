/// <summary>
/// Three button-line action values, in this order: Init, Click and Enter.
/// </summary>
public enum BtnLineAction { Init, Click, Enter }
