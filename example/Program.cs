// The start: what the phone's head project does, on the phone stand-in.
using Numerology;
using Phone;

Handset.Init();
Handset.LoadApplication(new App()).Run();
