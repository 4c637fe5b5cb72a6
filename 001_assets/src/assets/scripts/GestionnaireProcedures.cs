/// <summary>
/// Keeps a fixed set of Procedure objects as public fields, each built once from its own label
/// string when the manager is created. Field names do not always match their labels; for example,
/// transition is built with "link". stringPasDispo joins the looked-up words for "procedure" and
/// "indispo" with a single space, and msg_pas_init_sansNom passes that text to MSG.aff2.
/// </summary>
public class GestionnaireProcedures
{
	public Procedure transf = new Procedure("transf");

	public Procedure transp = new Procedure("transp");

	public Procedure virt = new Procedure("virt");

	public Procedure transition = new Procedure("link");

	public Procedure cdprog = new Procedure("cd prog");

	public Procedure rvlp = new Procedure("retour temporel");

	public Procedure modif_voix = new Procedure("modif voix");

	public Procedure carteville = new Procedure("carte ville");

	public Procedure inhibiteurs_crack = new Procedure("acces inhibiteurs");

	public Procedure cryptosmasher = new Procedure("cryptosmash");

	public Procedure spiraleWeb = new Procedure("spirale web access");

	public Procedure carthageAccess = new Procedure("carthage access");

	public Procedure tunnel = new Procedure("gestion tunnel");

	public Procedure montecharge = new Procedure("monte-charges");

	public Procedure superscan = new Procedure("superscan");

	public void msg_pas_init_sansNom()
	{
		MSG.aff2(stringPasDispo());
	}

	public string stringPasDispo()
	{
		return MSG.getWord("procedure") + " " + MSG.getWord("indispo");
	}
}
