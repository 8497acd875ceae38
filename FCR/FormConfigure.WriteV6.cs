using System;

namespace FCR
{
    public partial class FormConfigure : PMS.ClassDeviceConfig
    {
        //Función auxiliar de escritura
        private void threadWriteConfigure_V6()
        {
            // Writes the whole configuration with the register map chosen by firmware version,
            // then resets the device. Every value goes out as a 32-bit integer over two
            // consecutive registers, which is why addresses step by 2. All three layouts report 80
            // after the stage data and 99 just before the reset.
            bgw.ReportProgress(1);
            // The double cast through object compiles whatever the declared type of _device is. If
            // the instance is not an FCRdevice_V6, it throws InvalidCastException here, before
            // anything is sent.
            FCRdevice_V6 vDevice = (FCRdevice_V6)(object)_device;
            // Only the minor version picks the register layout. From 40 on, REG_M_CU sits at 444
            // and REG_FREQ at 522. That pushes every alarm block two registers up from the 30–39
            // layout, and CASC from 518 to 520. Versions matched by neither test fall through to
            // the legacy layout.
            if (DevVersion.Minor >= 40)
            {
                // 300 - 301 REG_COS1    	: Consigna factor de potencia
                // 302 - 303 REG_COS2    	: Consigna factor de potencia
                // 304 - 305 REG_I_TR		: Intensidad de transformador
                // 306 - 307 REG_U_TR		: Tensión de transformador
                // 310 - 311 REG_SHTD		: Shutdown time
                // 432 - 433 REG_COCO		: Ciclo optimización contactores
                // 436 - 437 REG__COS		: Consigna factor de potencia objetivo
                // 434 - 435 REG_RCPO		: Retardo conmutación operador
                // 438 - 439 REG_TACO		: Tiempo activación contactores
                // 440 - 441 REG_C_ST		: Condensadores en serie del transformador
                // 442 - 443 REG_E_IC		: Evitación ciclo contactor
                writeInt32Values(Convert.ToInt32(vDevice.REG_COS1 * 100f), 300);
                // Power factor setpoints go out in hundredths: 0.95 becomes 95. Convert.ToInt32
                // rounds to the nearest integer, with halves going to the even value. It throws
                // OverflowException for NaN or any result outside the Int32 range.
                writeInt32Values(Convert.ToInt32(vDevice.REG_COS2 * 100f), 302);
                writeInt32Values(Convert.ToInt32(vDevice.REG_I_TR), 304);
                writeInt32Values(Convert.ToInt32(vDevice.REG_U_TR), 306);
                writeInt32Values(Convert.ToInt32(vDevice.REG_SHTD), 310);
                writeInt32Values(Convert.ToInt32(vDevice.REG_COCO), 432);
                writeInt32Values(Convert.ToInt32(vDevice.REG__COS), 436);
                // REG_RCPO at 434 is written after REG__COS at 436. Write order here follows the
                // list, not the addresses, so keep the addresses in step with the firmware map
                // rather than relying on position.
                writeInt32Values(Convert.ToInt32(vDevice.REG_RCPO), 434);
                writeInt32Values(Convert.ToInt32(vDevice.REG_TACO), 438);
                writeInt32Values(Convert.ToInt32(vDevice.REG_C_ST), 440);
                writeInt32Values(Convert.ToInt32(vDevice.REG_E_IC), 442);

                // 444 - 445 REG_M_CU		: Modo de seguridad por carga
                // 520 - 521 REG_CASC		: Cascadas divisor de frecuencia
                // 522 - 523 REG_FREQ		: Frecuencia de red objetivo
                // 446 - 447 REG_ULAL		: Alarma de baja tensión
                // 448 - 449 REG_UL		: Valor de baja tensión
                // 450 - 451 REG_T_UL		: Retardo de baja tensión
                // 452 - 453 REG_O_UL		: Orden del relé de alarma de baja tensión
                writeInt32Values(Convert.ToInt32(vDevice.REG_M_CU), 444);
                // In this layout CASC is at 520 and FREQ at 522, placed after the TEPV alarm
                // register at 512 rather than next to the setpoints.
                writeInt32Values(Convert.ToInt32(vDevice.REG_CASC), 520);
                writeInt32Values(Convert.ToInt32(vDevice.REG_FREQ), 522);
                writeInt32Values(Convert.ToInt32(vDevice.REG_ULAL), 446);
                writeInt32Values(Convert.ToInt32(vDevice.REG_UL), 448);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_UL), 450);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_UL), 452);

                // Progress values are fixed per block, not computed from the number of writes. A
                // new block needs a value between its neighbours to keep the bar rising.
                bgw.ReportProgress(20);

                // 454 - 455 REG_UHAL		: Alarma de alta tensión
                // 456 - 457 REG_UH		: Valor de alta tensión
                // 458 - 459 REG_T_UH		: Retardo de alta tensión
                // 460 - 461 REG_O_UH		: Orden del relé de alarma de alta tensión
                writeInt32Values(Convert.ToInt32(vDevice.REG_UHAL), 454);
                writeInt32Values(Convert.ToInt32(vDevice.REG_UH), 456);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_UH), 458);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_UH), 460);

                bgw.ReportProgress(25);

                // 462 - 463 REG_ILAL		: Alarma de baja intensidad
                // 464 - 465 REG_IL		: Valor de baja intensidad
                // 466 - 467 REG_T_IL		: Retardo de baja intensidad
                // 468 - 469 REG_O_IL		: Orden del relé de alarma de baja intensidad
                writeInt32Values(Convert.ToInt32(vDevice.REG_ILAL), 462);
                // The low current threshold is sent in tenths: 2.5 becomes 25. REG_IH in the next
                // block uses the same factor of 10.
                writeInt32Values(Convert.ToInt32(vDevice.REG_IL * 10f), 464);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_IL), 466);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_IL), 468);

                bgw.ReportProgress(30);

                // 470 - 471 REG_IHAL		: Alarma de alta intensidad
                // 472 - 473 REG_IH		: Valor de alta intensidad
                // 474 - 475 REG_T_IH		: Retardo de alta intensidad
                // 476 - 477 REG_O_IH		: Orden del relé de alarma de alta intensidad
                writeInt32Values(Convert.ToInt32(vDevice.REG_IHAL), 470);
                writeInt32Values(Convert.ToInt32(vDevice.REG_IH * 10f), 472);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_IH), 474);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_IH), 476);

                bgw.ReportProgress(35);

                // 478 - 479 REG_COAL		: Alarma de cos phi
                // 480 - 481 REG__CO		: Cos phi objetivo
                // 482 - 483 REG_T_CO		: Retardo de cos phi objetivo
                // 484 - 485 REG_O_CO		: Orden del relé de alarma de cos phi objetivo
                writeInt32Values(Convert.ToInt32(vDevice.REG_COAL), 478);
                // The target cos phi is sent in hundredths like the setpoints: 0.90 becomes 90.
                writeInt32Values(Convert.ToInt32(vDevice.REG__CO * 100f), 480);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_CO), 482);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_CO), 484);

                bgw.ReportProgress(40);

                // 486 - 487 REG_HUAL		: Alarma de alta THD tensión
                // 488 - 489 REG_THDU		: Valor de alta THD tensión
                // 490 - 491 REG_T_HU		: Retardo de alta THD tensión
                // 492 - 493 REG_O_HU		: Orden del relé de alarma de alta THD tensión
                writeInt32Values(Convert.ToInt32(vDevice.REG_HUAL), 486);
                // The THD voltage threshold is sent in tenths, so 4.5 becomes 45. REG_THDI in the
                // next block is sent without scaling, so its property must already hold the value
                // in the device's unit.
                writeInt32Values(Convert.ToInt32(vDevice.REG_THDU * 10f), 488);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_HU), 490);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_HU), 492);

                bgw.ReportProgress(45);

                // 494 - 495 REG_HIAL		: Alarma de alta THD intensidad
                // 496 - 497 REG_THDI		: Valor de alta THD intensidad
                // 498 - 499 REG_T_HI		: Retardo de alta THD intensidad
                // 500 - 501 REG_O_HI		: Orden del relé de alarma de alta THD intensidad
                writeInt32Values(Convert.ToInt32(vDevice.REG_HIAL), 494);
                writeInt32Values(Convert.ToInt32(vDevice.REG_THDI), 496);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_HI), 498);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_HI), 500);

                bgw.ReportProgress(50);

                // 502 - 503 REG_OTAL		: Alarma de alta temperatura
                // 504 - 505 REG_TEPA		: Alarma de temperatura en grados
                // 506 - 507 REG_T_TE		: Retardo de alta temperatura
                // 508 - 509 REG_O_TE		: Orden del relé de alarma de alta temperatura
                writeInt32Values(Convert.ToInt32(vDevice.REG_OTAL), 502);
                writeInt32Values(Convert.ToInt32(vDevice.REG_TEPA), 504);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_TE), 506);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_TE), 508);

                bgw.ReportProgress(55);

                // 510 - 511 REG_RSAL		: Alarma del valor cosPhi fuera de rango
                // 512 - 513 REG_TEPV		: Valor en décimas de grado para disparar la alarma de temperatura
                writeInt32Values(Convert.ToInt32(vDevice.REG_RSAL), 510);
                // REG_TEPV is sent as it stands, so the property must already be in tenths of a
                // degree: 65.0 degrees is held as 650.
                writeInt32Values(Convert.ToInt32(vDevice.REG_TEPV), 512);

                // 312 - 335 REG_ST_P		: Impedancia del stage en el primario
                ushort vRegisterNum;
                vRegisterNum = 312;
                // Each stage takes two registers, so the block spans 2 × NUM_STAGES registers.
                // With 12 stages that is 312 to 335. A larger NUM_STAGES runs past 335 into the
                // REG_DITI block at 336. Each stage array must hold at least NUM_STAGES entries,
                // or indexing throws IndexOutOfRangeException.
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_ST_P[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(60);

                // 336 - 359 REG_DITI		: Diferencial de intensidad
                vRegisterNum = 336;
                // This block starts where REG_ST_P ends for 12 stages (312 + 24). The five stage
                // blocks sit back to back, each 24 registers wide, so changing the stage count
                // shifts every one of them.
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_DITI[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(65);

                // 360 - 383 REG_DIPA		: Diferencial de potencia
                vRegisterNum = 360;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_DIPA[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(70);

                // 384 - 407 REG_RSST		: Reserva de potencia de stage
                vRegisterNum = 384;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_RSST[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(75);

                // 408 - 431 REG_FIST		: Fortaleza de stage
                vRegisterNum = 408;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_FIST[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                // Stage data are the last writes of this layout.
                bgw.ReportProgress(80);
            }
            else if ((DevVersion.Minor == 21 || DevVersion.Minor == 21) || (DevVersion.Minor >= 30 && DevVersion.Minor < 40))
            {
                // 300 - 301 REG_COS1    	: Consigna factor de potencia
                // 302 - 303 REG_COS2    	: Consigna factor de potencia
                // 304 - 305 REG_I_TR		: Intensidad de transformador
                // 306 - 307 REG_U_TR		: Tensión de transformador
                // 310 - 311 REG_SHTD		: Shutdown time
                // 432 - 433 REG_COCO		: Ciclo optimización contactores
                // 436 - 437 REG__COS		: Consigna factor de potencia objetivo
                // 434 - 435 REG_RCPO		: Retardo conmutación operador
                // 438 - 439 REG_TACO		: Tiempo activación contactores
                // 440 - 441 REG_C_ST		: Condensadores en serie del transformador
                // 442 - 443 REG_E_IC		: Evitación ciclo contactor
                writeInt32Values(Convert.ToInt32(vDevice.REG_COS1 * 100f), 300);
                writeInt32Values(Convert.ToInt32(vDevice.REG_COS2 * 100f), 302);
                writeInt32Values(Convert.ToInt32(vDevice.REG_I_TR), 304);
                writeInt32Values(Convert.ToInt32(vDevice.REG_U_TR), 306);
                writeInt32Values(Convert.ToInt32(vDevice.REG_SHTD), 310);
                writeInt32Values(Convert.ToInt32(vDevice.REG_COCO), 432);
                writeInt32Values(Convert.ToInt32(vDevice.REG__COS), 436);
                writeInt32Values(Convert.ToInt32(vDevice.REG_RCPO), 434);
                writeInt32Values(Convert.ToInt32(vDevice.REG_TACO), 438);
                writeInt32Values(Convert.ToInt32(vDevice.REG_C_ST), 440);
                writeInt32Values(Convert.ToInt32(vDevice.REG_E_IC), 442);

                // 518 - 519 REG_CASC		: Cascadas divisor de frecuencia
                // 444 - 445 REG_ULAL		: Alarma de baja tensión
                // 446 - 447 REG_UL		: Valor de baja tensión
                // 448 - 449 REG_T_UL		: Retardo de baja tensión
                // 450 - 451 REG_O_UL		: Orden del relé de alarma de baja tensión
                writeInt32Values(Convert.ToInt32(vDevice.REG_CASC), 518);
                // Layout for minor 21 and 30–39: CASC is at 518 and there is no REG_M_CU or
                // REG_FREQ, so the alarm blocks start two registers lower, at 444.
                writeInt32Values(Convert.ToInt32(vDevice.REG_ULAL), 444);
                writeInt32Values(Convert.ToInt32(vDevice.REG_UL), 446);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_UL), 448);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_UL), 450);

                bgw.ReportProgress(20);

                // 452 - 453 REG_UHAL		: Alarma de alta tensión
                // 454 - 455 REG_UH		: Valor de alta tensión
                // 456 - 457 REG_T_UH		: Retardo de alta tensión
                // 458 - 459 REG_O_UH		: Orden del relé de alarma de alta tensión
                writeInt32Values(Convert.ToInt32(vDevice.REG_UHAL), 452);
                writeInt32Values(Convert.ToInt32(vDevice.REG_UH), 454);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_UH), 456);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_UH), 458);

                bgw.ReportProgress(25);

                // 460 - 461 REG_ILAL		: Alarma de baja intensidad
                // 462 - 463 REG_IL		: Valor de baja intensidad
                // 464 - 465 REG_T_IL		: Retardo de baja intensidad
                // 466 - 467 REG_O_IL		: Orden del relé de alarma de baja intensidad
                writeInt32Values(Convert.ToInt32(vDevice.REG_ILAL), 460);
                // Same tenths scaling as in the newer layout. Only the addresses differ between
                // branches, never the value conversions, so a scaling change must be made in all
                // three.
                writeInt32Values(Convert.ToInt32(vDevice.REG_IL * 10f), 462);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_IL), 464);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_IL), 466);

                bgw.ReportProgress(30);

                // 468 - 469 REG_IHAL		: Alarma de alta intensidad
                // 470 - 471 REG_IH		: Valor de alta intensidad
                // 472 - 473 REG_T_IH		: Retardo de alta intensidad
                // 474 - 475 REG_O_IH		: Orden del relé de alarma de alta intensidad
                writeInt32Values(Convert.ToInt32(vDevice.REG_IHAL), 468);
                writeInt32Values(Convert.ToInt32(vDevice.REG_IH * 10f), 470);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_IH), 472);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_IH), 474);

                bgw.ReportProgress(35);

                // 476 - 477 REG_COAL		: Alarma de baja cos phi
                // 478 - 479 REG__CO		: Cos phi objetivo
                // 480 - 481 REG_T_CO		: Retardo de cos phi objetivo
                // 482 - 483 REG_O_CO		: Orden del relé de alarma de baja cos phi objetivo
                writeInt32Values(Convert.ToInt32(vDevice.REG_COAL), 476);
                writeInt32Values(Convert.ToInt32(vDevice.REG__CO * 100f), 478);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_CO), 480);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_CO), 482);

                bgw.ReportProgress(40);

                // 484 - 485 REG_HUAL		: Alarma de alta THD tensión
                // 486 - 487 REG_THDU		: Valor de alta THD tensión
                // 488 - 489 REG_T_HU		: Retardo de alta THD tensión
                // 490 - 491 REG_O_HU		: Orden del relé de alarma de alta THD tensión
                writeInt32Values(Convert.ToInt32(vDevice.REG_HUAL), 484);
                writeInt32Values(Convert.ToInt32(vDevice.REG_THDU * 10f), 486);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_HU), 488);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_HU), 490);

                bgw.ReportProgress(45);

                // 492 - 493 REG_HIAL		: Alarma de alta THD intensidad
                // 494 - 495 REG_THDI		: Valor de alta THD intensidad
                // 496 - 497 REG_T_HI		: Retardo de alta THD intensidad
                // 498 - 499 REG_O_HI		: Orden del relé de alarma de alta THD intensidad
                writeInt32Values(Convert.ToInt32(vDevice.REG_HIAL), 492);
                writeInt32Values(Convert.ToInt32(vDevice.REG_THDI), 494);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_HI), 496);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_HI), 498);

                bgw.ReportProgress(50);

                // 500 - 501 REG_OTAL		: Alarma de alta temperatura
                // 502 - 503 REG_TEPA		: Alarma de temperatura en grados
                // 504 - 505 REG_T_TE		: Retardo de alta temperatura
                // 506 - 507 REG_O_TE		: Orden del relé de alarma de alta temperatura
                writeInt32Values(Convert.ToInt32(vDevice.REG_OTAL), 500);
                writeInt32Values(Convert.ToInt32(vDevice.REG_TEPA), 502);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_TE), 504);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_TE), 506);

                bgw.ReportProgress(55);

                // 508 - 509 REG_RSAL		: Alarma del valor cosPhi fuera de rango
                // 510 - 511 REG_TEPV		: Valor en décimas de grado para disparar la alarma de temperatura
                writeInt32Values(Convert.ToInt32(vDevice.REG_RSAL), 508);
                // Last alarm register of this layout, ending at 511, right before CASC at 518.
                writeInt32Values(Convert.ToInt32(vDevice.REG_TEPV), 510);

                // 312 - 335 REG_ST_P		: Impedancia del stage en el primario
                ushort vRegisterNum;
                vRegisterNum = 312;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_ST_P[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(60);

                // 336 - 359 REG_DITI		: Diferencial de intensidad
                vRegisterNum = 336;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_DITI[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(65);

                // 360 - 383 REG_DIPA		: Diferencial de potencia
                vRegisterNum = 360;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_DIPA[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(70);

                // 384 - 407 REG_RSST		: Reserva de potencia de stage
                vRegisterNum = 384;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_RSST[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(75);

                // 408 - 431 REG_FIST		: Fortaleza de stage
                vRegisterNum = 408;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_FIST[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(80);
            }
            else
            {
                // 200 - 201 REG_COS1    	: Consigna factor de potencia
                // 202 - 203 REG_COS2    	: Consigna factor de potencia
                // 204 - 205 REG_I_TR		: Intensidad de transformador
                // 206 - 207 REG_U_TR		: Tensión de transformador
                // 210 - 211 REG_SHTD		: Shutdown time
                // 332 - 333 REG_COCO		: Ciclo optimización contactores
                // 336 - 337 REG__COS		: Consigna factor de potencia objetivo
                // 334 - 335 REG_RCPO		: Retardo conmutación operador
                // 338 - 339 REG_TACO		: Tiempo activación contactores
                // 340 - 341 REG_C_ST		: Condensadores en serie del transformador
                // 342 - 343 REG_E_IC		: Evitación ciclo contactor
                writeInt32Values(Convert.ToInt32(vDevice.REG_COS1 * 100f), 200);
                // Legacy layout: setpoints and stage blocks sit 100 registers below the newer ones
                // (200 against 300, 212 against 312). The alarm blocks start at 344 and CASC is at
                // 418.
                writeInt32Values(Convert.ToInt32(vDevice.REG_COS2 * 100f), 202);
                writeInt32Values(Convert.ToInt32(vDevice.REG_I_TR), 204);
                writeInt32Values(Convert.ToInt32(vDevice.REG_U_TR), 206);
                writeInt32Values(Convert.ToInt32(vDevice.REG_SHTD), 210);
                writeInt32Values(Convert.ToInt32(vDevice.REG_COCO), 332);
                writeInt32Values(Convert.ToInt32(vDevice.REG__COS), 336);
                writeInt32Values(Convert.ToInt32(vDevice.REG_RCPO), 334);
                writeInt32Values(Convert.ToInt32(vDevice.REG_TACO), 338);
                writeInt32Values(Convert.ToInt32(vDevice.REG_C_ST), 340);
                writeInt32Values(Convert.ToInt32(vDevice.REG_E_IC), 342);

                // 418 - 419 REG_CASC		: Cascadas divisor de frecuencia
                writeInt32Values(Convert.ToInt32(vDevice.REG_CASC), 418);

                // Only this layout reports 10 here. From 20 on, all three report the same steps.
                bgw.ReportProgress(10);

                // 344 - 345 REG_ULAL		: Alarma de baja tensión
                // 346 - 347 REG_UL		: Valor de baja tensión
                // 348 - 349 REG_T_UL		: Retardo de baja tensión
                // 350 - 351 REG_O_UL		: Orden del relé de alarma de baja tensión
                writeInt32Values(Convert.ToInt32(vDevice.REG_ULAL), 344);
                writeInt32Values(Convert.ToInt32(vDevice.REG_UL), 346);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_UL), 348);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_UL), 350);

                bgw.ReportProgress(20);

                // 352 - 353 REG_UHAL		: Alarma de alta tensión
                // 354 - 355 REG_UH		: Valor de alta tensión
                // 356 - 357 REG_T_UH		: Retardo de alta tensión
                // 358 - 359 REG_O_UH		: Orden del relé de alarma de alta tensión
                writeInt32Values(Convert.ToInt32(vDevice.REG_UHAL), 352);
                writeInt32Values(Convert.ToInt32(vDevice.REG_UH), 354);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_UH), 356);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_UH), 358);

                bgw.ReportProgress(25);

                // 360 - 361 REG_ILAL		: Alarma de baja intensidad
                // 362 - 363 REG_IL		: Valor de baja intensidad
                // 364 - 365 REG_T_IL		: Retardo de baja intensidad
                // 366 - 367 REG_O_IL		: Orden del relé de alarma de baja intensidad
                writeInt32Values(Convert.ToInt32(vDevice.REG_ILAL), 360);
                writeInt32Values(Convert.ToInt32(vDevice.REG_IL * 10f), 362);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_IL), 364);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_IL), 366);

                bgw.ReportProgress(30);

                // 368 - 369 REG_IHAL		: Alarma de alta intensidad
                // 370 - 371 REG_IH		: Valor de alta intensidad
                // 372 - 373 REG_T_IH		: Retardo de alta intensidad
                // 374 - 375 REG_O_IH		: Orden del relé de alarma de alta intensidad
                writeInt32Values(Convert.ToInt32(vDevice.REG_IHAL), 368);
                writeInt32Values(Convert.ToInt32(vDevice.REG_IH * 10f), 370);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_IH), 372);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_IH), 374);

                bgw.ReportProgress(35);

                // 376 - 377 REG_COAL		: Alarma de baja cos phi
                // 378 - 379 REG__CO		: Cos phi objetivo
                // 380 - 381 REG_T_CO		: Retardo de cos phi objetivo
                // 382 - 383 REG_O_CO		: Orden del relé de alarma de baja cos phi objetivo
                writeInt32Values(Convert.ToInt32(vDevice.REG_COAL), 376);
                writeInt32Values(Convert.ToInt32(vDevice.REG__CO * 100f), 378);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_CO), 380);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_CO), 382);

                bgw.ReportProgress(40);

                // 384 - 385 REG_HUAL		: Alarma de alta THD tensión
                // 386 - 387 REG_THDU		: Valor de alta THD tensión
                // 388 - 389 REG_T_HU		: Retardo de alta THD tensión
                // 390 - 391 REG_O_HU		: Orden del relé de alarma de alta THD tensión
                writeInt32Values(Convert.ToInt32(vDevice.REG_HUAL), 384);
                writeInt32Values(Convert.ToInt32(vDevice.REG_THDU * 10f), 386);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_HU), 388);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_HU), 390);

                bgw.ReportProgress(45);

                // 392 - 393 REG_HIAL		: Alarma de alta THD intensidad
                // 394 - 395 REG_THDI		: Valor de alta THD intensidad
                // 396 - 397 REG_T_HI		: Retardo de alta THD intensidad
                // 398 - 399 REG_O_HI		: Orden del relé de alarma de alta THD intensidad
                writeInt32Values(Convert.ToInt32(vDevice.REG_HIAL), 392);
                writeInt32Values(Convert.ToInt32(vDevice.REG_THDI), 394);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_HI), 396);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_HI), 398);

                bgw.ReportProgress(50);

                // 400 - 401 REG_OTAL		: Alarma de alta temperatura
                // 402 - 403 REG_TEPA		: Alarma de temperatura en grados
                // 404 - 405 REG_T_TE		: Retardo de alta temperatura
                // 406 - 407 REG_O_TE		: Orden del relé de alarma de alta temperatura
                writeInt32Values(Convert.ToInt32(vDevice.REG_OTAL), 400);
                writeInt32Values(Convert.ToInt32(vDevice.REG_TEPA), 402);
                writeInt32Values(Convert.ToInt32(vDevice.REG_T_TE), 404);
                writeInt32Values(Convert.ToInt32(vDevice.REG_O_TE), 406);

                bgw.ReportProgress(55);

                // 408 - 409 REG_RSAL		: Alarma del valor cosPhi fuera de rango
                // 410 - 411 REG_TEPV		: Valor en décimas de grado para disparar la alarma de temperatura
                writeInt32Values(Convert.ToInt32(vDevice.REG_RSAL), 408);
                writeInt32Values(Convert.ToInt32(vDevice.REG_TEPV), 410);

                // 212 - 235 REG_ST_P		: Impedancia del stage en el primario
                ushort vRegisterNum;
                // Stage blocks here are at 212, 236, 260, 284 and 308. Each is 24 registers wide
                // for 12 stages, so the last one ends at 331, just before REG_COCO at 332.
                vRegisterNum = 212;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_ST_P[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(60);

                // 236 - 259 REG_DITI		: Diferencial de intensidad
                vRegisterNum = 236;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_DITI[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(65);

                // 260 - 283 REG_DIPA		: Diferencial de potencia
                vRegisterNum = 260;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_DIPA[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(70);

                // 284 - 307 REG_RSST		: Reserva de potencia de stage
                vRegisterNum = 284;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_RSST[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(75);

                // 308 - 331 REG_FIST		: Fortaleza de stage
                vRegisterNum = 308;
                for (int vCount = 0; vCount < _device.NUM_STAGES; vCount++)
                {
                    writeInt32Values(Convert.ToInt32(vDevice.REG_FIST[vCount]), vRegisterNum);
                    vRegisterNum += 2;
                }

                bgw.ReportProgress(80);
            }

            bgw.ReportProgress(99);

            // The reset is sent only after every register in the chosen layout has been written. A
            // write placed after it would reach a device that is resetting.
            writeReset();

            // Holds this worker thread for 2 s after the reset, so the method returns only after
            // that delay.
            System.Threading.Thread.Sleep(2000);
        }
    }
}
