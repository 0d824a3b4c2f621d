/*
 * Resizes a named GUITexture from a 1280-wide reference layout to the current screen. The static
 * helpers pass results through shared static fields, so they must run in the order xfun, xdashfun,
 * ydashfun, zfun.
 */
using UnityEngine;

public class GUIUtils : MonoBehaviour {

     static float zval;
     static float xval;
     static float xdashval;
     static float ydashval;
    public static float buttonwidth;
    public static float buttonheight;
    public static float pageres;
    public static float minscreen;

     static void xfun(float buttonwidth,float buttonheight){
        xval = (buttonwidth / buttonheight);
    }
     static void xdashfun(float buttonwidth,float pageres,float minscreen) {
        xdashval = ((buttonwidth * minscreen) / pageres);

    }
     static void ydashfun(float minscreen, float xdashval) {
        ydashval = (minscreen / xdashval);

    }
     static void zfun(){
        zval = xval * ydashval;
    }
    public static GUITexture FindAndFit(string buttonName)
    {

        float _pageres = 1280;
        float _minscreen = 480;

        GUITexture button = GameObject.Find(buttonName).guiTexture;
        float _buttonwidth = button.pixelInset.width;
        float _buttonheight = button.pixelInset.height;
        
        xfun(_buttonwidth, _buttonheight);    
        xdashfun(_buttonwidth,_pageres,_minscreen);
        ydashfun(_minscreen,xdashval);
        zfun();

        // The 480 cancels out, so both sides scale by Screen.width/1280. For example, a 128x64
        // inset on a 1920-wide screen gives ydashval 10 and zval 20, so the result is 192x96.
        button.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        return button;
    }

}
