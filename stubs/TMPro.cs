// Stands in for TextMeshPro so that the game's scripts can run outside Unity: a component holding text.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Component
    {
        public string text;
    }
}
