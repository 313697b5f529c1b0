//Steht für die Unity-Engine ein: Image und Text der Oberfläche
namespace UnityEngine.UI
{
    //Ein Bild der Oberfläche
    public class Image : Behaviour
    {
    }

    //Ein Text der Oberfläche
    public class Text : Behaviour
    {
        public string text = "";
    }
}
