// Stand-in for the lightning effect component (DigitalRuby.LightningBolt) that helicopter 7
// carries: only the member that src/ElectricityTrigger.cs reads, the bolt's end object. Nothing
// is drawn.
using UnityEngine;

namespace DigitalRuby.LightningBolt
{
    public class LightningBoltScript : MonoBehaviour
    {
        public GameObject EndObject;
    }
}
