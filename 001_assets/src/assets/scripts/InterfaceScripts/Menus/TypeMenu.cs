/// <summary>
/// Three menu levels: principal, secondaire and secondaireD.
/// </summary>
public enum TypeMenu { principal, secondaire, secondaireD }
