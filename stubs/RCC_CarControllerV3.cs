// Stand-in for the vehicle asset's car controller: the game only switches it on.
public class RCC_CarControllerV3 : UnityEngine.MonoBehaviour
{
}
