// The program logs through the one Log of CheckInstall (001).
global using Log = CheckInstall.Log;
