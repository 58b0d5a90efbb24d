/*
 * Builds a two-number summer and writes its total to the debug output. SumCalculator puts both
 * integers in a list created by its base class, and Total adds them by parsing each item's text.
 */
namespace CompositeSimple
{
  class Program
  {
    [System.STAThread]
    static void Main(string[] args)
    {
      // With 10 and 5 this writes 15.
      System.Diagnostics.Debug.WriteLine(new SumCalculator (10,5).Total());
    }
  }

  public abstract class Summable
  {
    public abstract int Total();
  }

  public abstract class ValueListBase : Summable
  {
    protected System.Collections.ArrayList values;
    protected ValueListBase () 
    {
      values = new System.Collections.ArrayList();
    }
  }

  public class SumCalculator : ValueListBase
  {
    public SumCalculator( int first, int second)
    {
      // The base constructor runs first, so values already exists here.
      values.Add(first);
      values.Add(second);
    }
    public override int Total()
    {
      int calc = 0;
      for(int i = 0; i < values.Count ;i++)
        calc += int.Parse(values[i].ToString());
      return calc;
    }
  }
}
