/// <summary>
/// Holds four integer values, each stored and returned unchanged through its own setter and getter.
/// They stay zero until set, and nothing here checks their ranges.
/// </summary>
public class DefLocation
{
    private int ndefW;
    private int ndefH;
    private int ndefCX;
    private int ndefCY;

    public void setDefW(int dw)
    {
        ndefW = dw;
    }

    public void setDefH(int dh)
    {
        ndefH = dh;
    }

    public void setDefCX(int dcx)
    {
        ndefCX = dcx;
    }

    public void setDefCY(int dcy)
    {
        ndefCY = dcy;
    }

    public int getDefW()
    {
        return ndefW;
    }

    public int getDefH()
    {
        return ndefH;
    }

    public int getDefCX()
    {
        return ndefCX;
    }

    public int getDefCY()
    {
        return ndefCY;
    }
}
