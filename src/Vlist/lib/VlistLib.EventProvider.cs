/*
 * Routes each event of the _DVListEvents_Event interface to the add_ and remove_ methods of
 * _DVListEvents_EventProvider, and tears the provider's connection down in Cleanup. Each explicit
 * accessor only forwards the handler to the matching add_X or remove_X method in the other part of
 * this partial class. Because of that, subscribing through the interface and calling those methods
 * directly share the same bookkeeping. Cleanup unadvises every sink helper by its cookie, then
 * releases the connection point and clears both fields.
 */
namespace VlistLib {
    using Marshal = System.Runtime.InteropServices.Marshal;
    using IEnumerator = System.Collections.IEnumerator;
    
    
    internal sealed partial class _DVListEvents_EventProvider {
        
        /// <summary>
        /// These events are explicit interface members, so they can be reached only through a
        /// _DVListEvents_Event reference, such as the one held by ctVListStandIn's Events property.
        /// </summary>
        event _DVListEvents_TitleClickEventHandler _DVListEvents_Event.TitleClick {
            add {
                this.add_TitleClick(value);
            }
            remove {
                this.remove_TitleClick(value);
            }
        }
        
        event _DVListEvents_GetDataEventHandler _DVListEvents_Event.GetData {
            add {
                this.add_GetData(value);
            }
            remove {
                this.remove_GetData(value);
            }
        }
        
        event _DVListEvents_ChangeEventHandler _DVListEvents_Event.Change {
            add {
                this.add_Change(value);
            }
            remove {
                this.remove_Change(value);
            }
        }
        
        event _DVListEvents_KeyUpEventHandler _DVListEvents_Event.KeyUp {
            add {
                this.add_KeyUp(value);
            }
            remove {
                this.remove_KeyUp(value);
            }
        }
        
        event _DVListEvents_KeyPressEventHandler _DVListEvents_Event.KeyPress {
            add {
                this.add_KeyPress(value);
            }
            remove {
                this.remove_KeyPress(value);
            }
        }
        
        event _DVListEvents_KeyDownEventHandler _DVListEvents_Event.KeyDown {
            add {
                this.add_KeyDown(value);
            }
            remove {
                this.remove_KeyDown(value);
            }
        }
        
        event _DVListEvents_MouseUpEventHandler _DVListEvents_Event.MouseUp {
            add {
                this.add_MouseUp(value);
            }
            remove {
                this.remove_MouseUp(value);
            }
        }
        
        event _DVListEvents_MouseDownEventHandler _DVListEvents_Event.MouseDown {
            add {
                this.add_MouseDown(value);
            }
            remove {
                this.remove_MouseDown(value);
            }
        }
        
        event _DVListEvents_MouseMoveEventHandler _DVListEvents_Event.MouseMove {
            add {
                this.add_MouseMove(value);
            }
            remove {
                this.remove_MouseMove(value);
            }
        }
        
        event _DVListEvents_DblClickEventHandler _DVListEvents_Event.DblClick {
            add {
                this.add_DblClick(value);
            }
            remove {
                this.remove_DblClick(value);
            }
        }
        
        event _DVListEvents_ClickEventHandler _DVListEvents_Event.Click {
            add {
                this.add_Click(value);
            }
            remove {
                this.remove_Click(value);
            }
        }
        
        private void Cleanup() {
            // Locking on the provider itself keeps this teardown from interleaving with any other
            // lock(this) block on the same object.
            lock(this) {
                // A null connection point, for example after an earlier Cleanup, skips the whole
                // block, so calling Cleanup again does nothing.
                if ((m_ConnectionPoint != null)) {
                    // This loop needs m_aEventSinkHelpers whenever m_ConnectionPoint is set, and
                    // both are cleared together below. Each helper holds the cookie that Advise
                    // returned for it, and that cookie is what detaches it.
                    for (IEnumerator e = m_aEventSinkHelpers.GetEnumerator(); e.MoveNext(); ) {
                        m_ConnectionPoint.Unadvise(((_DVListEvents_SinkHelper)(e.Current)).m_dwCookie);
                    }
                    // This runs only after every sink has been unadvised. It drops the runtime
                    // wrapper's hold on the native connection point, and nulling the field
                    // afterwards keeps later calls from touching the released wrapper.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
