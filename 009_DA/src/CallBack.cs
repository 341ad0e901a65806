/*
 * Declares a void callback delegate that is handed a Thread object.
 */
using System.Threading;

public delegate void CallBack(Thread tinfo);
