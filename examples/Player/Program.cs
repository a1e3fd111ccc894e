// The start: written by the start part.
public static class Program
{
    public static void Main(string[] args) { }
}
