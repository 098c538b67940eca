/*
 * Tests give each test a fresh Escena, because xUnit makes a new instance of the class per test,
 * and drive it with typed frame lines. They check console output together with Animator triggers
 * and states and the children under PadreMarcador. Fotogramas redirects Console.Out only while its
 * frames run and restores it in finally, even if a frame throws.
 */
using UnityEngine;
using Xunit;

// The scripts share Input and the pending destroys, which are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EscenaTests
{
    readonly Escena escena = new Escena();

    string Fotogramas(params string[] lineas)
    {
        var salida = new StringWriter();
        var consola = Console.Out;
        Console.SetOut(salida);
        try
        {
            foreach (var linea in lineas) escena.Fotograma(linea);
        }
        finally
        {
            Console.SetOut(consola);
        }
        return salida.ToString();
    }

    List<Animator> Animadores()
    {
        return escena.raices.Select(o => o.GetComponent<Animator>()).Where(a => a != null).ToList();
    }

    Transform Padre()
    {
        return escena.Buscar("PadreMarcador").transform;
    }

    [Fact]
    public void TocarUnaFiguraDisparaSoloSuTrigger()
    {
        // Neither a tap on an unknown name nor a bare tap may fire any trigger.
        Fotogramas("tap Nadie", "tap");
        Assert.All(Animadores(), a => Assert.Empty(a.triggers));

        foreach (var figura in Escena.figuras)
        {
            // Counting before each tap lets the check allow exactly one new trigger, on the tapped
            // figure's Animator, and none on any other.
            var antes = Animadores().ToDictionary(a => a, a => a.triggers.Count);
            Fotogramas("tap " + figura);
            var anim = escena.Buscar(figura).GetComponent<Animator>();
            Assert.Equal(figura, anim.triggers.Last());
            Assert.All(Animadores(), a => Assert.Equal(antes[a] + (a == anim ? 1 : 0), a.triggers.Count));
        }
    }

    [Fact]
    public void ClicV2TomaSuAnimadorYDisparaElTriggerDeSuObjeto()
    {
        var salida = Fotogramas("", "tap Clic");
        Assert.Contains("Clic (UnityEngine.Animator) obtenido!", salida);
        Assert.Contains("Clic Tocado!", salida);
        Assert.Equal(new[] { "Clic" }, escena.Buscar("Clic").GetComponent<Animator>().triggers);
    }

    [Fact]
    public void ElModeloApareceConElMarcadorYSeVaAlPerderlo()
    {
        var salida = Fotogramas("found Marcador");
        Assert.Contains("Marcador encontrado!", salida);
        Assert.Contains("Modelo(Clone) creado!", salida);
        Assert.Equal(new[] { "Modelo(Clone)" }, Padre().Cast<Transform>().Select(t => t.name));

        // lost comes one frame after found, while the copy is still a child, so it reports 1
        // child. The copy is gone after that frame, so a second lost reports 0.
        Assert.Contains("MarcadorPerdido!" + Environment.NewLine + "1 Hijos!", Fotogramas("", "lost Marcador"));
        Assert.Equal(0, Padre().childCount);
        Assert.Contains("0 Hijos!", Fotogramas("lost Marcador"));
    }

    [Fact]
    public void DestroyQuitaLaCopiaSoloSiSuPrimerFotogramaTieneToque()
    {
        // The copy made during the found frame first runs in the next frame. A tap there removes
        // it, but a tap one frame later leaves the new copy in place.
        Fotogramas("found Marcador", "tap");
        Assert.Equal(0, Padre().childCount);

        Fotogramas("found Marcador", "", "tap");
        Assert.Equal(1, Padre().childCount);
    }

    [Fact]
    public void ElSliderRecorreLaEscenaDetenida()
    {
        // The value is set before Update, so one frame is enough for SliderSembrando to read 0.5.
        Fotogramas("slider 0.5");
        var anim = escena.Buscar("Sembrando").GetComponent<Animator>();
        Assert.Equal(0, anim.speed);
        Assert.Equal("Scene", anim.estado);
        Assert.Equal(0.5f, anim.tiempo);
    }
}
