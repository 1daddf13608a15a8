// Stand-ins for the CameraFilterPack image effects, which only render: empty components.
using UnityEngine;

public class CameraFilterPack_TV_80 : MonoBehaviour { }
public class CameraFilterPack_TV_50 : MonoBehaviour { }
public class CameraFilterPack_TV_ARCADE : MonoBehaviour { }
public class CameraFilterPack_TV_ARCADE_2 : MonoBehaviour { }
public class CameraFilterPack_TV_Old : MonoBehaviour { }
public class CameraFilterPack_Real_VHS : MonoBehaviour { }
public class CameraFilterPack_TV_Noise : MonoBehaviour { }
public class CameraFilterPack_TV_VHS_Rewind : MonoBehaviour { }
