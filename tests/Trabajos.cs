using Xunit;

// One test a job of ../shared/JOBS.md.
public class Trabajos : Partida
{
    [Fact]
    public void J1_ElBotonComenzarCargaElNivel()
    {
        Assert.StartsWith("[Main Menu]", Pantalla);
        Assert.Contains("> scene: Juego", Jugar("click Comenzar"));
        Assert.StartsWith("[Juego]", Pantalla);
    }
}
