/*
 * Empty component with no fields or methods; attaching it changes nothing.
 */
using UnityEngine;

public class Guidance_to_Resource_Folder_Usage : MonoBehaviour
{

}
