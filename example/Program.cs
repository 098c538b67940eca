// Plays Unity's part: builds one scene with the real scripts of src/ and runs one frame per typed line.
// Lines: "tap NAME", "tap", "found NAME", "lost NAME", "slider V"; any other line is a frame with no event.
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

var escena = new Escena();
string linea;
while ((linea = Console.ReadLine()) != null) escena.Fotograma(linea);

public class Escena
{
    /// <summary>
    /// Each name must be a type in the assembly that holds ClicV2, and that type must have a public
    /// field named anim. Otherwise the constructor throws when it looks the type or the field up.
    /// </summary>
    public static readonly string[] figuras =
    {
        "Alberca", "AlbercaIzq", "Amarillo", "Basquetball", "Cacheton", "Camion", "Carruaje", "Cat",
        "Chicharos", "Conejo", "Cuerda", "Delfin", "Estambre", "Feria", "Gato", "Jitomates", "Mayor", "Mini",
        "Nina", "PajaritoAzul", "PajaritoRosa", "PatoCisne", "Perrito", "PizarronCamion", "Platillo", "Rana",
        "Rojo", "Taxi", "Venado", "Verde", "Voleibol"
    };

    public readonly List<GameObject> raices = new List<GameObject>();
    /// <summary>
    /// HashSet.Add returns false for a script already seen, so each script gets Start exactly once,
    /// in the first frame in which it can be reached from raices.
    /// </summary>
    readonly HashSet<MonoBehaviour> iniciados = new HashSet<MonoBehaviour>();
    readonly Slider slider;

    public Escena()
    {
        foreach (var figura in figuras)
        {
            var objeto = Nuevo(figura);
            // The Animator goes on the figure's own object, which is where Buscar and the tests
            // find its triggers.
            var script = objeto.AddComponent(typeof(ClicV2).Assembly.GetType(figura));
            script.GetType().GetField("anim").SetValue(script, objeto.AddComponent<Animator>());
        }

        var clic = Nuevo("Clic");
        clic.AddComponent<ClicV2>();
        clic.AddComponent<Animator>();

        var sembrando = Nuevo("Sembrando");
        sembrando.AddComponent<Animator>();
        slider = sembrando.AddComponent<Slider>();
        sembrando.AddComponent<SliderSembrando>().slider = slider;

        var prefab = new GameObject("Modelo");
        prefab.AddComponent<Destroy>();
        var creaPrefabs = Nuevo("CreaPrefabs").AddComponent<CreaPrefabs>();
        // Asignar sets these non-public fields by reflection. The prefab is not in raices, so it
        // never gets Start or Update and Buscar cannot reach it.
        Asignar(creaPrefabs, "_prefab", prefab.transform);
        Asignar(creaPrefabs, "_transFatherMarker", Nuevo("PadreMarcador").transform);
        Nuevo("Marcador").AddComponent<ARTrackable>();
    }

    GameObject Nuevo(string nombre)
    {
        var objeto = new GameObject(nombre);
        raices.Add(objeto);
        return objeto;
    }

    static void Asignar(object script, string campo, object valor)
    {
        script.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, valor);
    }

    public GameObject Buscar(string nombre)
    {
        return Objetos(raices).FirstOrDefault(o => o.name == nombre);
    }

    /// <summary>
    /// Each object comes before its children, depth first. A destroyed object is skipped together
    /// with its whole subtree.
    /// </summary>
    static IEnumerable<GameObject> Objetos(IEnumerable<GameObject> objetos)
    {
        foreach (var objeto in objetos.Where(o => !o.destruido))
        {
            yield return objeto;
            foreach (var hijo in Objetos(objeto.transform.Cast<Transform>().Select(t => t.gameObject)))
                yield return hijo;
        }
    }

    static void Llamar(MonoBehaviour script, string metodo)
    {
        // A script without the method is skipped through ?.; Invoke passes no arguments.
        script.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(script, null);
    }

    public void Fotograma(string linea)
    {
        // The line splits into at most two parts: "slider 0.5" gives "slider" and "0.5", and a
        // name with spaces stays whole. An empty line gives one empty part, which is a frame with
        // no event.
        var partes = linea.Trim().Split(' ', 2);
        var nombre = partes.Length > 1 ? partes[1] : null;
        // This is set before any Update, so GetMouseButtonDown(0) is true for every tap line, even
        // one whose name matches nothing.
        Input.toque = partes[0] == "tap";

        // The list is taken once, before Start. A script on an object created later in this frame
        // gets neither Start nor Update until the next frame.
        var scripts = Objetos(raices).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        foreach (var script in scripts.Where(iniciados.Add)) Llamar(script, "Start");

        var objeto = nombre == null ? null : Buscar(nombre);
        var marcador = objeto?.GetComponent<ARTrackable>();
        // found and lost act only when the named object carries an ARTrackable, and then they
        // reach every AAREventReceiver in this frame's list. "slider" with no value passes null to
        // float.Parse, which throws.
        if (partes[0] == "tap" && objeto != null)
            foreach (var script in objeto.GetComponents<MonoBehaviour>()) Llamar(script, "OnMouseDown");
        else if (partes[0] == "slider")
            slider.normalizedValue = float.Parse(nombre, CultureInfo.InvariantCulture);
        else if (marcador != null)
            foreach (var receptor in scripts.OfType<AAREventReceiver>())
                if (partes[0] == "found") receptor.OnMarkerFound(marcador);
                else if (partes[0] == "lost") receptor.OnMarkerLost(marcador);

        // Update runs after the event, so a script sees OnMouseDown or a marker event before its
        // own Update in the same frame.
        foreach (var script in scripts) Llamar(script, "Update");
        // A destroy requested during this frame takes effect only here, after every Update. The
        // object vanishes from Objetos from the next frame on.
        UnityEngine.Object.DestruirPendientes();
    }
}
