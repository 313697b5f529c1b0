//Steht für die Unity-Engine ein: Image und Text der Oberfläche
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
