/*
 * Groups a race with the tournament, line and sub-line it belongs to; with no logic or constructor
 * of its own, every reference stays null until assigned.
 */
namespace Obrilin.Entidades
{
	public class  CarreraTorneo
	{
	    public Carrera Carrera
	    {
		    get
		    {
			    return carrera;
		    }
		    set
		    {
			    carrera = value;
		    }
	    }
	    private Carrera carrera;

	    public Torneo Torneo
	    {
		    get
		    {
			    return torneo;
		    }
		    set
		    {
			    torneo = value;
		    }
	    }
	    private Torneo torneo;
	    public Linea Linea
	    {
	        get { return linea; }
	        set { linea = value; }
	    }
	    private Linea linea;

	    public SubLinea SubLinea
	    {
	        get { return subLinea; }
	        set { subLinea = value; }
	    }
	    private SubLinea subLinea;
	}
}
